/*
 * Decodes one raw buffer read from the ECU into the in-memory adjustment model, with the
 * RamParameterType value choosing which part gets written. SetData is one large switch.
 * Whole-block settings go to dedicated helper methods, and the output block is cut into 32
 * consecutive slices for OutSensorSetData. Each input sensor block goes whole to InSensorSetData,
 * and three fast-adjust values are scaled by 0.1. Every table case calls EcuTableSetData with its
 * target table, the parameter and three EcuTable.ValueTypeEnum selectors. Every path writes into
 * objects reached through Ajuste, and any exception leaves the method wrapped with the parameter
 * name.
 */
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = global::FTManager_Bll.FTAdjust;

    public partial class Converter_147 : IConverter
    {
        // Get parameters from Hex
        public void SetData(FTAdjust.Adjust.RamParameterType ramParameter, Util.ByteArray buffer)
        {
            // The whole switch runs inside this try, so a failure in any helper, slice or
            // conversion surfaces as one exception that names the parameter. Nothing is undone on
            // failure, so values written before the throw stay in Ajuste. For example, if an
            // OutputConfig read fails on the sixth slice, Config_A1 to Config_A5 keep their new
            // contents while Config_A6 onward keep whatever they held before the call.
            try
            {
                // The switch has no default branch, so a RamParameterType value not listed here
                // leaves Ajuste untouched and returns without error. A new parameter needs its own
                // case added below, or its buffer is simply not read.
                switch (ramParameter)
                {
                    //Engine config
                    case FTAdjust.Adjust.RamParameterType.EngineConfig:
                        // The engine configuration block is handed over whole, and ConfigSetData
                        // does all of its decoding. This method neither checks the buffer length
                        // nor reads anything from it first.
                        ConfigSetData(buffer);
                        break;

                    case FTAdjust.Adjust.RamParameterType.OutputConfig:
                        // config_index is the running read position shared by the 32 calls below.
                        // It starts at 0 and is passed by reference each time, which lets
                        // SubArrayFromRefIdx move it past the slice it hands back. The calls pass
                        // identical slicing arguments, so this shared cursor is the only thing
                        // that makes the slices differ.
                        int config_index = 0;
                        // Slices are taken in strict line order, and each call asks for
                        // InOutSensors.SENSOR_OUT_SIZE bytes. With the cursor advancing by that
                        // size, Config_A1 reads the first block, Config_A2 the one after it, and
                        // so on down the list. Each line pairs the output property with a string
                        // spelling the same name, so when a line is copied, change both together.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B1 is the ninth slice, so it starts after eight output blocks.
                        // Inserting, removing or moving any line above it shifts every following
                        // output onto its neighbour's bytes.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C1 to Config_C4 come straight after Config_B8 as slices 17 to 20,
                        // before the second run of A outputs. The buffer order is therefore not
                        // alphabetical, and these lines must not be sorted or regrouped by letter.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A9 to Config_A16 are slices 21 to 28. With the cursor moving by
                        // SENSOR_OUT_SIZE per call, Config_A9 begins at offset 20 ×
                        // SENSOR_OUT_SIZE; for a size of 10 that would be byte 200.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));

                        // Config_C5 to Config_C8 are the last four slices, 29 to 32. The block
                        // therefore asks for 32 × SENSOR_OUT_SIZE bytes in total, and no slice is
                        // requested past that point.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref config_index, InOutSensors.SENSOR_OUT_SIZE));

                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor1Config:
                        // Each of the twenty input sensor parameters carries one sensor's block on
                        // its own, so the whole buffer goes to InSensorSetData without slicing.
                        // SensorNConfig always lands in Config_In_N with a label spelling that
                        // same name, so enum number and property number match one to one.
                        InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor2Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor3Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor4Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor5Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor6Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor7Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor8Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor9Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor10Config:
                        // The numbering stays aligned past nine: Sensor10Config fills
                        // Config_In_10, with no offset between the enum member and the property.
                        InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor11Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor12Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor13Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor14Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor15Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor16Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor17Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor18Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor19Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor20Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;

                    // INTERFACE
                    case FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                        // Interface settings arrive as a block of their own and are decoded
                        // entirely by InterfaceSetData, which gets the buffer unchanged.
                        InterfaceSetData(buffer);
                        break;

                    // DASHBOARD
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_1:
                        // The three secondary dashboard blocks each have a dedicated helper rather
                        // than one shared helper taking an index. The parameter alone chooses the
                        // method, and the buffer is passed unchanged.
                        DashSecondary_1_SetData(buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_2:
                        DashSecondary_2_SetData(buffer);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_3:
                        DashSecondary_3_SetData(buffer);
                        break;

                    //CAN SETTINGS
                    case FTAdjust.Adjust.RamParameterType.CanSettings:
                        // CAN settings are another whole-block case. This method does no slicing,
                        // so CanSettingsSetData sees the buffer from its first byte.
                        CanSettingsSetData(buffer);
                        break;

                    // Sensors Settings
                    case FTAdjust.Adjust.RamParameterType.SensorsSettings:
                        // Sensor settings are decoded in full by SensorsSettingsSetData. This
                        // block is separate from the twenty SensorNConfig blocks above, which go
                        // through InSensorSetData instead.
                        SensorsSettingsSetData(buffer);
                        break;


                    //DataLogger
                    case FTAdjust.Adjust.RamParameterType.LogConfig:
                        // Sensors list
                        DataloggerSetData(buffer);
                        // LogConfig is decoded by DataloggerSetData. The
                        // FTManager_DataloggerSettings parameter further down goes to
                        // DataloggerFTManagerSettingsSetData, so the two datalogger blocks never
                        // share a decoder in this switch.
                        break;
                    //Inj
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                        // The fast adjust reads a single short from the buffer and scales it into
                        // a double, so a raw 125 gives 12.5. The product is stored as is, without
                        // rounding or clamping, so binary floating point can leave tails: a raw 3
                        // becomes 0.30000000000000004, not 0.3.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1; // Default scale value in ECU is 0.1
                        break;

                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                        // The B value uses the same single-short layout and 0.1 factor as A but
                        // writes only Inj_FastAdjust_B. Each of the two parameters therefore
                        // updates exactly one field.
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1; // Default scale value in ECU is 0.1
                        break;

                    // Main RPM Table legacy
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // This legacy main MAP table and the current Inj_Main_MAP_TableA case
                        // share the selector triple M_1, M_1000, M_1000, yet they fill separate
                        // objects, Inj_MainMapTable_A_Legacy and Inj_MainMap_A_Table. Reading one
                        // never updates the other. ramParameter is passed along unchanged, so
                        // EcuTableSetData receives the same value the switch matched on.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        // The B variant repeats the A triple exactly, and only the target object
                        // differs. This pattern holds for every A/B pair of injection tables in
                        // this switch.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Main TPS Table legacy
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // The TPS tables differ from the MAP tables only in the middle selector,
                        // which is M_10 instead of M_1000. The legacy and current A and B TPS
                        // variants all use this same triple.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Aux RPM Table legacy
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // The aux RPM legacy table passes M_1, M_1, M_10. No current-format aux
                        // RPM injection case exists in this switch, so this is the only one that
                        // writes Inj_AuxRpmTable_Legacy.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Main RPM Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        // Current main MAP A goes to Inj_MainMap_A_Table. The target name puts the
                        // letter before Table, unlike the legacy Inj_MainMapTable_A_Legacy, which
                        // matters when searching for a field by pattern.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Main TPS Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        // Current main TPS A mirrors the legacy TPS triple M_1, M_10, M_1000 but
                        // writes Inj_MainTps_A_Table, with the same letter-before-Table naming as
                        // the MAP pair above.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // TPSIdle Table
                    case FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                        // The TPS idle table passes M_1, M_1, M_1000. It shares the last selector
                        // with the main tables but uses M_1 rather than M_10 in the middle
                        // position that the TPS tables use.
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Aux MAP Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        // The aux MAP triple M_1, M_1000, M_10 is reused by every MAP-indexed
                        // ignition table and by several function tables below, such as the
                        // two-step spool, nitro MAP enrichment and generic PWM MAP tables.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Aux TPS Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        // The aux TPS, engine temperature and air temperature injection tables
                        // share M_1, M_10, M_10, the same triple their ignition counterparts pass
                        // further down.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Aux Engine Temp Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        // The engine temperature aux table writes Inj_AuxEngTemp_Table. Its enum
                        // member spells EngineTemp in full, so the two names differ when searched.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Aux AirTemp Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_FirtPulse_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                        // Inj_FirstPulse_Table maps to the property spelled Inj_FirtPulse_Table,
                        // exactly as it stands on the tables object. Its last selector is M_1,
                        // unlike the M_10 of the engine start table next to it.
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Inj_EngineStart_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                        // The engine start table uses M_1, M_10, M_10, the same triple as the aux
                        // temperature tables, even though its target lives beside the first pulse
                        // table.
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_Enrich_PostStart_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        // Post-start enrichment is one of the tables whose first selector is M_10
                        // rather than M_1. EcuTableSetData takes the three selectors by position,
                        // so their order here must be kept exactly.
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_CylinderTrim_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        // Cylinder trim by RPM passes M_1, M_1, M_10, the same triple as Inj_Fase
                        // and the ignition cylinder trim table.
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_CylinderTrim_MAP_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        // Cylinder trim by MAP puts M_1000 first and M_1 second, reversing the MAP
                        // tables above that pass M_1 and then M_1000. Copying a neighbouring MAP
                        // line here would swap those selectors.
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_FastPulse_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        // The fast pulse and decay pulse tables share M_10, M_1, M_1000 and differ
                        // only in target, Inj_FastPulse_Table versus Inj_DecayPulse_Table.
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_DecayPulse_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_DeadTime_A_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                        // Dead time A and B pass M_1, M_100, M_1000, the same triple as the lambda
                        // time table and the ignition dwell tables.
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_DeadTime_B_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Fase
                    case FTAdjust.Adjust.RamParameterType.Inj_Fase:
                        // Inj_Fase is used as it stands for both the enum member and the property,
                        // and its triple matches cylinder trim by RPM.
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_Map_Lambda_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        // The MAP lambda table repeats the main MAP triple M_1, M_1000, M_1000,
                        // and the TPS lambda table below repeats the main TPS triple.
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Tps_Lambda_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Map_Lambda_Limits_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        // The lambda limit tables end with M_10 where the lambda target tables end
                        // with M_1000. The MAP and TPS limits keep the usual M_1000 and M_10
                        // middle selectors.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_Tps_Lambda_Limits_Table
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_Lambda_Time_Tbl
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        // The lambda time table passes M_1, M_100, M_1000, while the time stage
                        // table swaps the first two selectors to M_100, M_1, M_1000. These two
                        // lines look alike but are not interchangeable.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Lambda_RPM_Stage_Tbl
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // The RPM stage table passes M_1, M_1, M_1000, the same triple as the
                        // wastegate target RPM tables further down.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Lambda_Time_Stage_Tbl
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // The time limits table closes the lambda group with M_1, M_100, M_10,
                        // which makes it the time-indexed counterpart of the MAP and TPS limit
                        // tables above.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Inj_Pro_N_Tbl
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                        // The Pro N parameters are spread across three objects. This one and the
                        // pressure and cylinder tables fill Ajuste.InjTables, the ignition one
                        // fills Ajuste.IgnTables, and the stage and off tables fill
                        // Ajuste.FuncTables. Reading the whole feature therefore touches all
                        // three.
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    //Inj_Pro_N_Press_Tbl
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        // The Pro N pressure table passes M_1, M_10, M_10, and the cylinder table
                        // below passes M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Inj_Pro_N_Cylinder_Tbl
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Ign_Pro_N_Tbl
                    case FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                        // Ign_ProN_Tbl writes Ign_ProNitro_Table on the ignition tables object,
                        // with the same triple as the Pro N cylinder table.
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //ProN_Stages_Time_Tbl
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        // The stage time table and both off tables pass M_1, M_1, M_100. The stage
                        // RPM table between them passes M_1 for all three selectors.
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    //ProN_Stages_RPM_Tbl
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        // ProN_Stages_RPM_Tbl passes M_1 for all three selectors, like the idle
                        // post-start RPM table and both LED bar tables.
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    //ProNitro_Inj_Off_Tbla
                    case FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    //ProNitro_Ign_Off_Tbl
                    case FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    //Ign_FastAdjust
                    case FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust uses the same single-short read and 0.1 factor
                        // as the injection ones, so a raw 25 gives 2.5, stored on
                        // Ajuste.IgnTables.
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1; // Default scale value in ECU is 0.1
                        break;

                    // RPM Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The main ignition RPM table exists here only in legacy form,
                        // Ign_MainRpmTable_Legacy, with triple M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // MAP Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        // The legacy aux MAP, current main MAP and current aux MAP ignition tables
                        // all pass M_1, M_1000, M_10 but fill three separate properties, so each
                        // parameter reaches only its own table.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                        // Ign_Main_MAP_Table has no Legacy counterpart case of its own. Its
                        // nearest legacy relative is Ign_Aux_MAP_Table_Legacy above, which is a
                        // different table with the same triple.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //TPS Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        // The legacy aux TPS and current main TPS ignition tables share M_1, M_10,
                        // M_10 with the current aux TPS table below.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Aux Map Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        // The current aux MAP ignition table writes Ign_AuxMap_Table, which is
                        // distinct from Ign_AuxMapTable_Legacy despite the near-identical name.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Aux TPS Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Aux Engine Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        // The ignition temperature tables repeat the injection aux temperature
                        // triple and write Ign_AuxEngTemp_Table and Ign_AuxAirTemp_Table.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Aux AirTemp Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Timming per Cylinder Table
                    case FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        // The ignition cylinder trim table passes M_1, M_1, M_10, the same as
                        // cylinder trim by RPM on the injection side.
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Dwell Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                        // The dwell table passes M_1, M_100, M_1000, and the dwell RPM voltage
                        // table below uses the same triple.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Ign_RotaryTimeSplitMap_Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        // The rotary time split tables follow the usual MAP and TPS triples, M_1,
                        // M_1000, M_10 and M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Ign_RotaryTimeSplitTps_Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Dwell Voltage Table, map and target voltage
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // The dwell MAP voltage table starts with M_1000, unlike the RPM voltage
                        // table that starts with M_1. Both then continue with M_100, M_1000.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Dwell Voltage Table, RPM and target voltage
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // The energy table passes M_1, M_1000, M_1. Its last selector is M_1,
                        // unlike the M_10 that the other MAP-indexed ignition tables end with.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Startup Table
                    case FTAdjust.Adjust.RamParameterType.Ign_Startup_Table:
                        // Ign_Startup_Table writes the property named Ign_Startup_Temp_Table, so
                        // the enum and property names do not match directly.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TimeBasedRevLimiter_Table
                    case FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        // The time-based rev limiter ends with M_1, while the time timing retard
                        // and time enrichment tables below share M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Func_TimeTimingRetard_Table
                    case FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TimeEnrichment_Table
                    case FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_NitroRpmCtrl_Table
                    case FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        // The nitro and boost RPM and speed tables share M_1, M_1, M_10. Their
                        // time variants change only the middle selector to M_100.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_NitroSpeedCtrl_Table
                    case FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_NitroTimeCtrl_Table
                    case FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_BoostRpmCtrl_Table
                    case FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_BoostSpeedCtrl_Table
                    case FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_BoostTimeCtrl_Table
                    case FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TwoStepSpool_Table
                    case FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                        // The two-step spool table uses the MAP triple M_1, M_1000, M_10, like the
                        // nitro MAP enrichment and generic PWM MAP tables.
                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_NitroTimingRetard_Table
                    case FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_NitroEnrichMap_Table
                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_NitroEnrichTps_Table
                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_EtcSlewControl_Table
                    case FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                        // The ETC slew, ETC reference and idle target position tables all pass
                        // M_1, M_10, M_10. The idle post-start position table passes M_1, M_1,
                        // M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_EtcReferenceControl_Table
                    case FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_IdleTargetPosition_Table
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_IdlePostStartPosition_Table
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_IdleTargetRPM_Table
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                        // The idle target RPM table passes M_1, M_10, M_1, while the idle
                        // post-start RPM table passes M_1 for all three selectors.
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Func_IdlePostStartRPM_Table
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Func_GearRetard_Table
                    case FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Gear_Change_Retard_Table
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Retard_Table:
                        // This target is named Gear_Change_Retard_Table, without the Func_ prefix
                        // most function tables carry, and it lives on Ajuste.FuncTables.
                        EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Func_CrankShaftTimeRetardValue_Table
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // In the crank shaft and drive shaft group, the value tables end with
                        // M_10. The RPM, speed, rev limiter and cut tables end with M_1, and all
                        // of them pass M_100 in the middle.
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Func_CrankShaftTimeRetardRPM_Table
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    //Func_DriveShaftTimeRetardValueSup_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        // Each Sup/Inf pair shares an identical triple and differs only in target,
                        // so swapping the Sup and Inf properties would go unnoticed by the
                        // selectors.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Func_DriveShaftTimeRetardValueInf_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Func_DriveShaftTimeRetardRPMSup_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    //Func_DriveShaftTimeRetardRPMInf_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    //Func_DriveShaftTimeRevLimiterRPM_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Gear_Enrich_Table
                    case FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                        // The gear enrichment table sits among the drive shaft cases but uses M_1,
                        // M_1, M_10, the same triple as the gear retard table.
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Func_DriveShaftTimeRetardSpeedSup_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    //Func_DriveShaftTimeRetardSpeedInf_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    //Func_DriveShaftTimeRevLimiterSpeed_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Func_GearChangeEnrichment_Table
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //Func_NitroPWMBasedEnrichment_Table
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The nitro PWM-based enrichment and retard tables both pass M_1, M_10,
                        // M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_NitroPWMBasedRetard_Table
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_CrankShaftTimeRevLimiterCut_Table
                    case FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        // The three cut tables, crank shaft rev limiter, drive shaft rev limiter
                        // and drive shaft speed limiter, all pass M_1, M_100, M_1.
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Func_DriveShaftTimeRevLimiterCut_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Func_DriveShaftTimeSpdLimiterCut_Table
                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    //Wstgt_Target_Time_Table
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        // The wastegate target time table and the six per-gear time tables pass
                        // M_1, M_100, M_1000. The matching RPM tables pass M_1, M_1, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    //Wstgt_DeadTime_Table
                    case FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        // The wastegate dead time table passes M_100, M_1000, M_100, a triple no
                        // other case in this switch uses.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    //Wstgt_Target_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    //GenPwmOut_Map_Ctrl_Table
                    case FTAdjust.Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_WstgtCtrl_Target_Gear_1_Time_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // The enum member WstgtCtrl_Tar_GN_Time_Table fills
                        // Wstgt_Target_Gear_N_Time_Table for gears 1 to 6, one parameter per gear.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Func_WstgtCtrl_Target_Gear_2_Time_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Func_WstgtCtrl_Target_Gear_3_Time_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Func_WstgtCtrl_Target_Gear_4_Time_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Func_WstgtCtrl_Target_Gear_5_Time_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Func_WstgtCtrl_Target_Gear_6_Time_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Func_Wheelie_Height_Time_Retard_Table
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The wheelie retard tables pass M_10, M_100, M_10, and the wheelie cut
                        // tables change only the last selector to M_1.
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_Wheelie_Yawrate_Time_Retard_Table
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_Wheelie_Height_Time_Cut_Table
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Func_Wheelie_Yawrate_Time_Cut_Table
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    //Func_WstgtCtrl_Target_Gear_1_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // The per-gear RPM tables follow the same one-to-one numbering as the time
                        // tables, with WstgtCtrl_Tar_GN_RPM_Table filling
                        // Wstgt_Target_Gear_N_RPM_Table.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    //Func_WstgtCtrl_Target_Gear_2_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    //Func_WstgtCtrl_Target_Gear_3_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    //Func_WstgtCtrl_Target_Gear_4_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    //Func_WstgtCtrl_Target_Gear_5_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    //Func_WstgtCtrl_Target_Gear_6_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // HardCut_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.HardCut_RPM_Tbl:
                        // The hard cut RPM table passes M_1, M_10, M_1, and the aux pump pulse
                        // time table below ends with M_100 instead.
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // AuxPump_Pulse_Time_Table
                    case FTAdjust.Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // LineLock_Press_PWM_Table
                    case FTAdjust.Adjust.RamParameterType.LineLock_PWM_Table:
                        // The line lock PWM table uses M_1, M_10, M_10, and the max throttle
                        // position limit table below uses M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // MaxThrottlePos_Limit_Table
                    case FTAdjust.Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Eletro1_PWM_Duty_EngTemp_Table
                    case FTAdjust.Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        // Eletro1_PWM_Duty_EngTemp_Table is used as it stands for both enum and
                        // property. It shares the aux temperature triple.
                        EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    //Func_TractionCtrl_TPS_Time_Table
                    // Func_TractionCtrl_TPS_Time_Table_1
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // The traction control tables come in three groups of six. All of them
                        // start with M_10 and end with M_10. The time group passes M_100 in the
                        // middle, and the RPM and speed groups pass M_1.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Time_2
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Time_3
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Time_4
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Time_5
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Time_6
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_RPM_Table
                    // Func_TractionCtrl_TPS_RPM_Table_1
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        // The RPM group's triple is identical to the speed group's, so only the
                        // target property tells the two groups apart.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_RPM_Table_2
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_RPM_Table_3
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_RPM_Table_4
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_RPM_Table_5
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_RPM_Table_6
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Speed_Table
                    // Func_TractionCtrl_TPS_Speed_1
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        // Tbl_TractionCtrl_TPS_Speed_N fills TractionCtrl_Tps_Spd_N, with the
                        // property abbreviating Speed.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Speed_2
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Speed_3
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Speed_4
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Speed_5
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Func_TractionCtrl_TPS_Speed_6
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ledsconfig
                    case FTAdjust.Adjust.RamParameterType.LedsConfig:
                        // The LED configuration is decoded whole by LedsConfigSetData, while the
                        // LED bar color and RPM tables below go through EcuTableSetData with all
                        // selectors M_1.
                        LedsConfigSetData(buffer);
                        break;

                    // LedBar_Color_Table
                    case FTAdjust.Adjust.RamParameterType.LedBar_Color_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // LedBar_RPM_Table
                    case FTAdjust.Adjust.RamParameterType.LedBar_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // SecurityConfig
                    case FTAdjust.Adjust.RamParameterType.SecurityConfig:
                        // The security block is passed whole to SecurityConfigSetData, and this
                        // method reads nothing from it.
                        SecurityConfigSetData(buffer);
                        break;

                    // FTManager_DataloggerSettings
                    case FTAdjust.Adjust.RamParameterType.FTManager_DataloggerSettings:
                        // FTManager_DataloggerSettings has its own helper, which is separate from
                        // DataloggerSetData used for LogConfig.
                        DataloggerFTManagerSettingsSetData(buffer);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The new exception carries the parameter's enum name in its message, for example
                // "SetData error in Inj_Fase", and keeps the original as InnerException, so the
                // root cause and its stack trace stay reachable. For a value outside the enum,
                // ToString gives its number instead.
                Exception e = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // Throwing the wrapper changes the exception type to System.Exception. Callers
                // that need to tell apart failures raised by a helper must therefore look at
                // InnerException.
                throw e;
            }
        }
    }
}
