/*
 * Turns one block of bytes read for a single RAM parameter into values on the shared `this.Ajuste`
 * object, which the rest of the application reads. `SetData` is the only entry point here: the
 * caller says which parameter the bytes belong to, and a switch picks how to decode them. There
 * are four patterns. Whole sections go unchanged to section helpers. The block of output settings
 * is cut into equal slices, one per output. Single scalars are decoded inline. Calibration tables
 * go to `EcuTableSetData` along with a name and three `EcuTable.ValueTypeEnum` arguments. Nothing
 * is returned; every effect lands on `Ajuste`.
 */
using System;
using FTManager_Bll;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Essa classe converte o array de bytes em atributos do objeto "Ajustes", para o aplicativo consumir.
    /// </summary>
    public partial class Converter_132 : IConverter
    {
        #region Métodos Públicos

        // Define os valores nos items do ajuste.
        public void SetData
            (RamParameterType ramParameter, ByteArray buffer)
        {
            // Dispatches on the parameter type alone, and each case handles the whole buffer for
            // that type. There is no default branch. A `RamParameterType` with no case here falls
            // through silently: `Ajuste` is left untouched and no exception is raised. A new
            // parameter type therefore needs its own case, or its data is dropped without warning.
            switch (ramParameter)
            {
                // The engine configuration section is decoded entirely by `ConfigSetData`, which
                // gets the full buffer with no offset or slicing applied here.
                case RamParameterType.EngineConfig:
                    this.ConfigSetData(buffer);
                    break;
                // The output block packs 32 output configurations back to back in one buffer:
                // A1–A8, B1–B8, C1–C4, A9–A16, then C5–C8. Each one takes
                // `InOutSensors.SENSOR_OUT_SIZE` bytes. The order of the calls below is the layout
                // of the buffer, so moving one call changes which bytes every later output
                // receives.
                case RamParameterType.OutputConfig:
                    // A running offset that is local to this case. It starts at zero on every
                    // `SetData` call, so a second OutputConfig buffer is read from its own start
                    // and not from where the last one ended.
                    int outPos = 0;
                    // Every slice call takes `outPos` by reference and asks for the same fixed
                    // size. The shared variable is the only thing linking one output's slice to
                    // the next, so the calls must stay in this sequence. The string passed beside
                    // each property is kept in step with the property it names.
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A1, "Config_A1",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A2, "Config_A2",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A3, "Config_A3",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A4, "Config_A4",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A5, "Config_A5",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A6, "Config_A6",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A7, "Config_A7",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A8, "Config_A8",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    // The B group starts here, as the 9th call. If slices are taken back to back,
                    // Config_B1 begins at 8 × `SENSOR_OUT_SIZE` bytes into the buffer.
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_B1, "Config_B1",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_B2, "Config_B2",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_B3, "Config_B3",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_B4, "Config_B4",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_B5, "Config_B5",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_B6, "Config_B6",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_B7, "Config_B7",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_B8, "Config_B8",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    // Only C1 to C4 come here, as calls 17 to 20. C5 to C8 are read at the very
                    // end, after the second A group.
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_C1, "Config_C1",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_C2, "Config_C2",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_C3, "Config_C3",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_C4, "Config_C4",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A9 follows Config_C4 in the byte layout, not Config_A8. It is the
                    // 21st call, so with consecutive slices it starts at 20 × `SENSOR_OUT_SIZE`.
                    // For example, if the size were 10 bytes, A9 would read bytes 200 to 209.
                    // Grouping the A outputs together here would shift A9 to A16 and C1 to C4 onto
                    // the wrong bytes.
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A9, "Config_A9",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A10, "Config_A10",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A11, "Config_A11",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A12, "Config_A12",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A13, "Config_A13",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A14, "Config_A14",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A15, "Config_A15",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_A16, "Config_A16",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    // The last four outputs, C5 to C8, are calls 29 to 32. With consecutive slices
                    // the whole block spans 32 × `SENSOR_OUT_SIZE` bytes, and Config_C8 ends
                    // exactly at that mark.
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_C5, "Config_C5",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_C6, "Config_C6",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_C7, "Config_C7",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(this.Ajuste.IOSensors.Config_C8, "Config_C8",
                        buffer.SubArrayFromRefIdx(ref outPos, InOutSensors.SENSOR_OUT_SIZE));
                    // No check is made after the last slice that the buffer was fully used or long
                    // enough. How a short buffer is handled depends on `SubArrayFromRefIdx`.
                    break;
                // Unlike the outputs, each input sensor arrives as its own RAM parameter. The full
                // buffer goes straight to `InSensorSetData` with no slicing. Sensor1Config through
                // Sensor20Config map one to one onto `Config_In_1` through `Config_In_20`.
                case RamParameterType.Sensor1Config:
                    // The name string matches the target property. If a property is renamed, this
                    // literal must be updated with it.
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                    break;
                case RamParameterType.Sensor2Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                    break;
                case RamParameterType.Sensor3Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                    break;
                case RamParameterType.Sensor4Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                    break;
                case RamParameterType.Sensor5Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                    break;
                case RamParameterType.Sensor6Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                    break;
                case RamParameterType.Sensor7Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                    break;
                case RamParameterType.Sensor8Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                    break;
                case RamParameterType.Sensor9Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                    break;
                // Sensor numbers 10 and up follow the same pattern; only the enum member, the
                // property and the literal change together.
                case RamParameterType.Sensor10Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                    break;
                case RamParameterType.Sensor11Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                    break;
                case RamParameterType.Sensor12Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                    break;
                case RamParameterType.Sensor13Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                    break;
                case RamParameterType.Sensor14Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                    break;
                case RamParameterType.Sensor15Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                    break;
                case RamParameterType.Sensor16Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                    break;
                case RamParameterType.Sensor17Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                    break;
                case RamParameterType.Sensor18Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                    break;
                case RamParameterType.Sensor19Config:
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                    break;
                case RamParameterType.Sensor20Config:
                    // Sensor20Config is the last input handled. A further sensor type would fall
                    // through the switch with no effect unless a case is added.
                    this.InSensorSetData(this.Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                    break;    
                // The interface section is decoded by `InterfaceSetData` from the unsliced buffer.
                // Its layout lives entirely in that helper.
                case RamParameterType.InterfaceConfig:
                    this.InterfaceSetData(buffer);
                    break;
                // CAN settings are decoded in one piece by `CanSettingsSetData`.
                case RamParameterType.CanSettings:
                    this.CanSettingsSetData(buffer);
                    break;
                // This type covers a sensor-settings section as a whole. It is separate from the
                // per-sensor Sensor1Config…Sensor20Config types above, and goes to its own helper.
                case RamParameterType.SensorsSettings:
                    this.SensorsSettingsSetData(buffer);
                    break;
                // LogConfig goes to `DataloggerSetData`. The similarly named
                // FTManager_DataloggerSettings type at the end of the switch goes to a different
                // helper, so the two must not be merged.
                case RamParameterType.LogConfig:
                    this.DataloggerSetData(buffer);
                    break;
                // A single scalar, decoded inline. The buffer is read as one short value and
                // scaled by 0.1, so one raw step equals a tenth of a unit. For example, a raw 125
                // becomes 12.5.
                case RamParameterType.InjFastAdjustA:
                    // The result is a double built from an integer times 0.1, so some values carry
                    // tiny binary rounding; for example, a raw 3 gives about 0.3, not exactly 0.3.
                    this.Ajuste.InjTables.Inj_FastAdjust_A =
                        Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // Uses the same short-times-0.1 decoding as bank A, but stores into the separate
                // `Inj_FastAdjust_B` property.
                case RamParameterType.InjFastAdjustB:
                    this.Ajuste.InjTables.Inj_FastAdjust_B =
                        Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // Table decoding pattern: the target table object, a name literal, the raw buffer
                // and three value-type enums go to `EcuTableSetData`. The property itself is not
                // reassigned here. Each table keeps its own triple, in a fixed order, so copying a
                // case must bring the right three arguments with it.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
                        "Inj_MainMapTable_A_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Bank B of the legacy MAP table uses the identical triple (M_1, M_1000, M_1000)
                // as bank A; only the target property and the name differ.
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
                        "Inj_MainMapTable_B_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The legacy TPS tables differ from the legacy MAP tables only in the second enum,
                // M_10 here versus M_1000 there. The first and third arguments stay M_1 and
                // M_1000.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
                        "Inj_MainTpsTable_A_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
                        "Inj_MainTpsTable_B_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The legacy auxiliary RPM table uses M_1, M_1 and M_10. Its third argument is
                // M_10, where the legacy main tables above use M_1000.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
                        "Inj_AuxRpmTable_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10);
                    break;
                // The current main MAP tables use the same triple as their legacy counterparts,
                // but they go to separate properties, so legacy and current tables can both hold
                // data at once.
                case RamParameterType.Inj_Main_MAP_TableA:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MainMap_A_Table,
                        "Inj_MainMap_A_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_MAP_TableB:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MainMap_B_Table,
                        "Inj_MainMap_B_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The current TPS tables mirror the legacy TPS triple (M_1, M_10, M_1000) and
                // write to the non-legacy properties.
                case RamParameterType.Inj_Main_TPS_TableA:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MainTps_A_Table,
                        "Inj_MainTps_A_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableB:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MainTps_B_Table,
                        "Inj_MainTps_B_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The idle TPS table uses M_1 as its second argument, unlike the main TPS tables,
                // which use M_10.
                case RamParameterType.Inj_TPSIdle_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_TpsIdle_Table,
                        "Inj_TpsIdle_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The auxiliary injection tables in this run all end with M_10, not the M_1000
                // used by the main injection tables. The MAP variant takes M_1000 in the middle
                // position; TPS, engine-temperature and air-temperature take M_10.
                case RamParameterType.Inj_Aux_MAP_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_AuxMap_Table,
                        "Inj_AuxMap_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_AuxTps_Table,
                        "Inj_AuxTps_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Engine-temperature and air-temperature auxiliary tables share the triple M_1,
                // M_10, M_10 with the auxiliary TPS table.
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_AuxEngTemp_Table,
                        "Inj_AuxEngTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_AuxAirTemp_Table,
                        "Inj_AuxAirTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The property and the literal both read `Inj_FirtPulse_Table`; the literal
                // matches the property as it stands. This is one of the few tables whose third
                // argument is M_1.
                case RamParameterType.Inj_FirstPulse_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_FirtPulse_Table,
                        "Inj_FirtPulse_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_EngineStart_Table,
                        "Inj_EngineStart_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The post-start enrichment table is one of the few with a scaled first argument
                // (M_10), while its second is M_1.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_EnrichPostStart_Table,
                        "Inj_EnrichPostStart_Table", buffer, EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The RPM cylinder-trim table uses M_1, M_1, M_10. The MAP variant below instead
                // puts M_1000 first, so the two trim cases are not interchangeable.
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
                        "Inj_CylinderTrim_Rpm_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
                        "Inj_CylinderTrim_Map_Table", buffer, EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The fast-pulse and decay-pulse tables share the triple M_10, M_1, M_1000, with
                // the scaled value first rather than in the middle.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_FastPulse_Table,
                        "Inj_FastPulse_Table", buffer, EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_DecayPulse_Table,
                        "Inj_DecayPulse_Table", buffer, EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Both dead-time banks use M_100 in the middle position, a value not used by the
                // main fuel tables.
                case RamParameterType.Inj_DeadTime_TableA:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_DeadTime_A_Table,
                        "Inj_DeadTime_A_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_DeadTime_B_Table,
                        "Inj_DeadTime_B_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // `Inj_Fase` is the property and the literal alike. It is decoded with M_1, M_1,
                // M_10, the same as the cylinder-trim RPM table.
                case RamParameterType.Inj_Fase:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_Fase, "Inj_Fase",
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10);
                    break;
                // The literal is "Inj_Map_Lambda_Table" while the property is
                // `Inj_MapLambda_Table`. Here the string is not a copy of the property name, so
                // anything keyed on it must use the literal as written.
                case RamParameterType.Inj_Map_Lambda_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_MapLambda_Table,
                        "Inj_Map_Lambda_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_TpsLambda_Table,
                        "Inj_TpsLambda_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Lambda limit tables end with M_10. The lambda target tables just above end with
                // M_1000, even though the axis arguments match.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
                        "Inj_LambdaLimitsMap_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
                        "Inj_LambdaLimitsTps_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // This group of four lambda time and stage tables each uses M_100 in one position
                // and M_1000 or M_10 in another. The stage-time table puts M_100 first instead of
                // in the middle.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_LambdaTime_Table,
                        "Inj_LambdaTime_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_LambdaRpmStage_Table,
                        "Inj_LambdaRpmStage_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_LambdaTimeStage_Table,
                        "Inj_LambdaTimeStage_Table", buffer, EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
                        "Inj_LambdaTimeLimits_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ProNitro injection tables go to `InjTables`. The ignition and stage tables
                // that follow in this group go to `IgnTables` and `FuncTables`, so related tables
                // are spread across three containers.
                case RamParameterType.Inj_ProN_TableA:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_ProNitroA_Table,
                        "Inj_ProNitroA_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_ProN_Press_Tbl:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_ProNitroPress_Table,
                        "Inj_ProNitroPress_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    this.EcuTableSetData(this.Ajuste.InjTables.Inj_ProNitroCylinder_Table,
                        "Inj_ProNitroCylinder_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // This ProNitro table goes into `IgnTables`, not `InjTables`, even though it sits
                // among the ProNitro cases.
                case RamParameterType.Ign_ProN_Tbl:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_ProNitro_Table,
                        "Ign_ProNitro_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // From here the ProNitro stage and cut-off tables target `FuncTables`. Stage RPM
                // is the only one decoded with M_1 in all three positions.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
                        "Func_ProNitroStagesTime_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
                        "Func_ProNitroStagesRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_ProNitroInjOff_Table,
                        "Func_ProNitroInjOff_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
                        "Func_ProNitroIgnOff_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                // Ignition fast adjust uses the same decoding as the injection fast adjusts: one
                // short times 0.1. A raw -20 would give -2.0 if the read value is signed.
                case RamParameterType.IgnFastAdjust:
                    this.Ajuste.IgnTables.Ign_FastAdjust =
                        Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // The legacy ignition tables use the same kind of triples as the current ones
                // below. They are kept in separate `_Legacy` properties of `IgnTables`.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
                        "Ign_MainRpmTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
                        "Ign_AuxMapTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
                        "Ign_AuxTpsTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The current ignition MAP table uses M_1, M_1000, M_10. The TPS table uses M_1,
                // M_10, M_10. The auxiliary MAP and TPS tables repeat these two triples exactly.
                case RamParameterType.Ign_Main_MAP_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_MainMap_Table,
                        "Ign_MainMap_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_MainTps_Table,
                        "Ign_MainTps_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_MAP_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_AuxMap_Table,
                        "Ign_AuxMap_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_AuxTps_Table, 
                        "Ign_AuxTps_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The temperature-based ignition correction tables share the TPS triple, M_1,
                // M_10, M_10.
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_AuxEngTemp_Table, 
                        "Ign_AuxEngTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_AuxAirTemp_Table,
                        "Ign_AuxAirTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Ignition cylinder trim uses M_1, M_1, M_10. Injection cylinder trim by RPM uses
                // the same triple.
                case RamParameterType.Ign_CylinderTrim_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_CylinderTrim_Table,
                        "Ign_CylinderTrim_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The dwell table ends with M_1000 rather than M_10. Its middle argument is M_100.
                case RamParameterType.Ign_Dwell_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table",
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The two time-split tables follow the MAP and TPS triples used by the main
                // ignition tables.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
                        "Ign_RotaryTimeSplitMap_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
                        "Ign_RotaryTimeSplitTps_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The MAP-by-voltage dwell table starts with M_1000. The RPM-by-voltage variant
                // below starts with M_1, so their first arguments differ.
                case RamParameterType.Ign_Dwell_Map_Volt_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
                        "Ign_Dwell_Map_Volt_Table", buffer, EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    this.EcuTableSetData(this.Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
                        "Ign_Dwell_Rpm_Volt_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Time-based function tables all take M_100 as the middle argument. The
                // revolution-limiter variant ends with M_1, and timing retard and enrichment end
                // with M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
                        "Func_TimeBasedRevLimiter_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_TimeTimingRetard_Table,
                        "Func_TimeTimingRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_TimeEnrichment_Table,
                        "Func_TimeEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The nitro and boost controllers come in RPM, speed and time forms. RPM and speed
                // use M_1, M_1, M_10. Time swaps in M_100 as the middle argument.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_NitroRpmCtrl_Table,
                        "Func_NitroRpmCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_NitroSpeedCtrl_Table,
                        "Func_NitroSpeedCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_NitroTimeCtrl_Table,
                        "Func_NitroTimeCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_BoostRpmCtrl_Table,
                        "Func_BoostRpmCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_BoostSpeedCtrl_Table,
                        "Func_BoostSpeedCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_BoostTimeCtrl_Table,
                        "Func_BoostTimeCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The two-step spool table uses M_1000 in the middle, the same triple as the
                // MAP-based ignition and nitro-enrichment tables.
                case RamParameterType.Two_Step_Spool_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_TwoStepSpool_Table,
                        "Func_TwoStepSpool_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_NitroTimingRetard_Table,
                        "Func_NitroTimingRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_NitroEnrichMap_Table,
                        "Func_NitroEnrichMap_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_NitroEnrichTps_Table,
                        "Func_NitroEnrichTps_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ETC slew and reference tables and the idle target-position table all use
                // M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_EtcSlewControl_Table,
                        "Func_EtcSlewControl_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_EtcReferenceControl_Table,
                        "Func_EtcReferenceControl_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_IdleTargetPosition_Table,
                        "Func_IdleTargetPosition_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_PostStart_Pos_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
                        "Func_IdlePostStartPosition_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The idle target RPM table ends with M_1. The post-start RPM table below uses M_1
                // in all three positions.
                case RamParameterType.Idle_Target_RPM_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_IdleTargetRPM_Table,
                        "Func_IdleTargetRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
                        "Func_IdlePostStartRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                // Gear retard uses M_1, M_1, M_10. Gear enrichment further down uses the same
                // triple.
                case RamParameterType.Gear_Retard_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_GearRetard_Table,
                        "Func_GearRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The crankshaft time-retard pair shares M_100 in the middle. The value table ends
                // with M_10 and the RPM table with M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
                        "Func_CrankShaftTimeRetardValue_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, 
                        "Func_CrankShaftTimeRetardRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // The drive-shaft retard tables come in Sup and Inf pairs. Each pair shares one
                // triple: value tables end with M_10, RPM and speed tables with M_1.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                        "Func_DriveShaftTimeRetardValueSup_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                        "Func_DriveShaftTimeRetardValueInf_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                        "Func_DriveShaftTimeRetardRPMSup_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                        "Func_DriveShaftTimeRetardRPMInf_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                        "Func_DriveShaftTimeRevLimiterRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // Gear enrichment is placed between the drive-shaft RPM and speed cases. The case
                // order is only readability here, because the switch matches on the enum value and
                // not on position.
                case RamParameterType.Gear_Enrich_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_GearEnrich_Table,
                        "Func_GearEnrich_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                        "Func_DriveShaftTimeRetardSpeedSup_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                        "Func_DriveShaftTimeRetardSpeedInf_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                        "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // The gear-change enrichment table is time-based: M_100 in the middle and M_10
                // last, like the time enrichment table.
                case RamParameterType.Gear_Change_Enrichment_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_GearChangeEnrichment_Table,
                        "Func_GearChangeEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10 and write
                // to separate `FuncTables` properties.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
                        "Func_NitroPWMBasedEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                        "Func_NitroPWMBasedRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The three cut tables for crankshaft and drive-shaft limiters all use M_1, M_100,
                // M_1, like the other time-based RPM and speed tables.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                        "Func_CrankShaftTimeRevLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                        "Func_DriveShaftTimeRevLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                        "Func_DriveShaftTimeSpdLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // The wastegate tables are stored in `FuncTables` properties without a "Func_"
                // prefix, but their literals carry one, for example
                // "Func_Wstgt_Target_Time_Table". Property name and literal differ on purpose here
                // and must be kept as given.
                case RamParameterType.Wstgt_Target_Time_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Wstgt_Target_Time_Table,
                        "Func_Wstgt_Target_Time_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The gear-RPM target table uses M_1 twice and ends with M_1000, the same tail as
                // the wastegate time targets.
                case RamParameterType.Wstgt_Target_Gear_RPM_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table,
                        "Func_Wstgt_Target_Gear_RPM_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Wstgt_Target_Gear_Time_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table,
                        "Func_Wstgt_Target_Gear_Time_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;                
                // The wastegate dead-time table is the only case that starts with M_100. It also
                // uses M_1000 in the middle and M_100 last, so no other triple in the switch can
                // stand in for it.
                case RamParameterType.Wstgt_DeadTime_Table:
                    this.EcuTableSetData(this.Ajuste.FuncTables.Wstgt_DeadTime_Table,
                    "Func_Wstgt_DeadTime_Table", buffer, EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                    break;                
                // The FTManager datalogger settings go to their own helper with the full buffer.
                // This is a distinct path from the LogConfig case, and the last type this switch
                // handles.
                case RamParameterType.FTManager_DataloggerSettings:
                    this.DataloggerFTManagerSettingsSetData(buffer);
                    break;
            }
        }

        #endregion
    }
}
