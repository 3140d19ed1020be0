/*
 * Decodes the byte block received for one RAM parameter and writes the decoded values into the
 * matching part of the Ajuste adjustment model. SetData switches on the RamParameterType and
 * handles each case in one of four ways. Whole configuration blocks go to per-block helpers of
 * this partial class. The output configuration is cut into 32 slices of
 * InOutSensors.SENSOR_OUT_SIZE through a shared position. Each table parameter goes to
 * EcuTableSetData with its target table and three ValueTypeEnum arguments, and single settings are
 * read as one short and scaled inline. The lastTable field is cleared on every call, and any
 * exception is rethrown wrapped in one that names the parameter.
 */
using System;
using FTManager_Bll.FTAdjust.Tables.Generic;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.IOSensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {
        /// <summary>
        /// Entry point for one parameter at a time: the caller passes which parameter the bytes
        /// belong to and the raw buffer, and the method returns nothing, leaving its result only as
        /// changes to Ajuste. There is no default branch, so a RamParameterType value with no case
        /// here is silently ignored. For such a value the only effect of the call is that lastTable
        /// is reset to an empty string. Adding a new parameter means adding a case, or its data is
        /// dropped without any error.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The try covers the whole dispatch, so a failure inside any helper, any slice call or
            // any ToShort read reaches the same catch. Nothing is rolled back here. Values that a
            // case had already written before the failure stay in Ajuste.
            try
            {
                // pos is a fresh zero on every call and is read only by the scalar cases near the
                // end of the switch. Each of those cases makes exactly one ToShort(ref pos) read,
                // so every scalar is taken from offset 0 of its own buffer. Whatever position the
                // read leaves in pos is never used again within the call.
                int pos = 0;
                // The reset runs before the switch, on every call and for every parameter,
                // including ones that match no case. A helper reached from this call therefore
                // never sees a value of lastTable left over from an earlier SetData call.
                lastTable = "";
                // Case labels must be distinct RamParameterType values, which the compiler
                // enforces, so each parameter maps to exactly one handling. Cases are grouped by
                // the target part of Ajuste, but the group order has no effect on the result. Only
                // the case that matches runs.
                switch (ramParameter)
                {
                    // Three engine-configuration layouts each have their own enum value and their
                    // own helper. The buffer is handed over whole and unsliced, so the helper
                    // decides how to read it.
                    case RamParameterType.EngineConfig:
                        this.ConfigSetData(buffer);
                        break;
                    // The second configuration layout goes to a separate helper rather than to
                    // ConfigSetData with a flag. A change to one layout's decoding does not affect
                    // the other layouts.
                    case RamParameterType.EngineConfig_v2:
                        this.Config_V2_SetData(buffer);
                        break;
                    // The third layout is routed the same way. Each version's bytes reach only
                    // their own helper, so the caller's choice of enum value alone selects the
                    // decoding.
                    case RamParameterType.EngineConfig_v3:
                        this.Config_V3_SetData(buffer);
                        break;
                    // The output block holds 32 output configurations back to back. Each one is
                    // cut out of the buffer as a sub-array of InOutSensors.SENSOR_OUT_SIZE and
                    // passed with its Ajuste.IOSensors target and a name string to
                    // OutSensorSetData. The statement order below is the order in which slices are
                    // taken from the buffer. Reordering the lines would pair bytes with the wrong
                    // output.
                    case RamParameterType.OutputConfig:
                        // A local declared in a switch section is scoped to the whole switch block
                        // in C#. The name getpos therefore cannot be declared again in any other
                        // case of this switch. It starts at zero for each call that reaches this
                        // case.
                        int getpos = 0;
                        // The first slice starts at offset 0. Every slice call receives the same
                        // getpos by reference, so the position it leaves behind is where the next
                        // output's slice begins. With a slice size of N, Config_A1 covers bytes 0
                        // to N-1 and Config_A2 starts at N.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A8 is the eighth slice, starting at 7 times SENSOR_OUT_SIZE. The
                        // A outputs numbered above 8 are not next in the buffer; they come after
                        // the C1 to C4 slices.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));

                        // The B outputs follow directly after A8, so Config_B1 starts 8 slices in,
                        // at 8 times SENSOR_OUT_SIZE.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B8 is slice 16 of 32, starting at 15 times SENSOR_OUT_SIZE.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));

                        // C1 to C4 start at slice index 16. The C outputs are split in two groups
                        // in the buffer: these four, and C5 to C8 at the very end.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C4 is slice index 19. The next slice belongs to Config_A9, not to
                        // Config_C5.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));

                        // A9 to A16 occupy slice indexes 20 to 27. This follows the buffer layout,
                        // not the numbering of the names. With a slice size of N, Config_A9 starts
                        // at 20N rather than at 8N.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A16 is slice index 27, starting at 27 times SENSOR_OUT_SIZE.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));

                        // C5 to C8 take the last four slices, indexes 28 to 31.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C8 is the 32nd and last slice, so the case reads 32 times
                        // SENSOR_OUT_SIZE bytes in total. Bytes past that are not read. If the
                        // buffer is shorter, any exception raised while slicing is wrapped by the
                        // catch, and the outputs already handled keep what was set.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref getpos, InOutSensors.SENSOR_OUT_SIZE));
                        // getpos is not needed after this point; no other case reads it.
                        break;

                    // The EV configuration is one block handed whole to its own helper, like the
                    // engine configurations.
                    case RamParameterType.EVConfig:
                        this.Config_EV_SetData(buffer);
                        break;

                    #region INPUT CONFIGS
                    // Each input sensor has its own RAM parameter, and the helper receives the
                    // entire buffer rather than a slice. One call therefore updates exactly one
                    // Config_In_n target, unlike the output case above, which fills all outputs
                    // from one buffer.
                    case RamParameterType.Sensor1Config:
                        // The string literal spells the same name as the property passed before
                        // it, and every input and output case keeps that pairing. A new sensor
                        // case should follow the same pattern.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;

                    case RamParameterType.Sensor2Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;

                    case RamParameterType.Sensor3Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;

                    case RamParameterType.Sensor4Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;

                    case RamParameterType.Sensor5Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;

                    case RamParameterType.Sensor6Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;

                    case RamParameterType.Sensor7Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;

                    case RamParameterType.Sensor8Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;

                    case RamParameterType.Sensor9Config:
                        // Sensor numbering continues into two digits with the same mapping:
                        // SensorNConfig goes to Config_In_N.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;

                    case RamParameterType.Sensor10Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;

                    case RamParameterType.Sensor11Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;

                    case RamParameterType.Sensor12Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        break;

                    case RamParameterType.Sensor13Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        break;

                    case RamParameterType.Sensor14Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        break;

                    case RamParameterType.Sensor15Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        break;

                    case RamParameterType.Sensor16Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                        break;

                    case RamParameterType.Sensor17Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                        break;

                    case RamParameterType.Sensor18Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                        break;

                    case RamParameterType.Sensor19Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        break;

                    case RamParameterType.Sensor20Config:
                        // Sensor20Config is the highest input mapped; Config_In_1 to Config_In_20
                        // each have one case.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;
                    #endregion

                    #region INTERFACE CONFIGS
                    // The interface configuration is a whole block decoded by its own helper.
                    case RamParameterType.InterfaceConfig:
                        this.InterfaceSetData(buffer);
                        break;

                    // Each of the three secondary dashboard blocks calls its own method rather
                    // than one method with an index. A change to one dashboard's decoding leaves
                    // the other two untouched.
                    case RamParameterType.Dashboard_Secondary_1:
                        this.DashSecondary_1_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        this.DashSecondary_2_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        this.DashSecondary_3_SetData(buffer);
                        break;

                    // CAN settings and sensor settings are whole blocks passed unsliced to their
                    // helpers.
                    case RamParameterType.CanSettings:
                        this.CanSettingsSetData(buffer);
                        break;

                    // This parameter is kept separate from the per-sensor SensorNConfig parameters
                    // above and goes to a different helper.
                    case RamParameterType.SensorsSettings:
                        this.SensorsSettingsSetData(buffer);
                        break;
                    #endregion

                    #region DATALOGGER
                    // The datalogger configuration is a single block; a separate parameter near
                    // the end of the switch carries the datalogger settings kept for this
                    // application.
                    case RamParameterType.LogConfig:
                        this.DataloggerSetData(buffer);
                        break;
                    #endregion
                    #region INJECTION
                    // The two injection fast-adjust values are scalars rather than tables. They
                    // are read with the parameterless ToShort, not the ref pos overload used by
                    // the scalar cases at the end of the switch.
                    case RamParameterType.InjFastAdjustA:
                        // The short is converted to double first and then multiplied, so a raw 125
                        // gives 12.5 and a raw -40 gives -4.0. With a short input the result stays
                        // within -3276.8 to 3276.7. Because 0.1 is not exact in binary, a raw 3
                        // gives 0.30000000000000004 rather than exactly 0.3.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1d; //FLOAT
                        break;

                    case RamParameterType.InjFastAdjustB:
                        // The B value is decoded exactly like the A value: the same read, the same
                        // 0.1 factor, a different target.
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1d; //FLOAT
                        break;

                    // From here on, each table parameter forwards the target table, the parameter
                    // itself and three ValueTypeEnum arguments to EcuTableSetData. The arguments
                    // are positional, so swapping two of them changes how the helper treats the
                    // buffer while still compiling. Legacy main MAP tables A and B pass M_1,
                    // M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The legacy TPS tables pass M_10 in second position where the legacy MAP
                    // tables pass M_1000. The first and third arguments are the same for both.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The legacy auxiliary RPM table uses M_1, M_1, M_10, a different triple from
                    // both legacy main tables.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The current main MAP tables pass the same triple as their legacy
                    // counterparts, so EcuTableSetData treats both alike; only the target table
                    // and the RamParameterType differ.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The current main TPS tables also repeat the legacy TPS triple M_1, M_10,
                    // M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The idle TPS table has M_1 in the middle, unlike the main TPS tables, which
                    // have M_10 there.
                    case RamParameterType.Inj_TPSIdle_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The auxiliary injection tables end in M_10, where the main tables end in
                    // M_1000. The auxiliary MAP table keeps M_1000 in the middle like the main MAP
                    // tables.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_TPS_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Engine and air temperature auxiliary tables share the triple M_1, M_10,
                    // M_10.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The parameter name says FirstPulse but the target property is spelled
                    // Inj_FirtPulse_Table. Search for that spelling when tracing this table. Its
                    // third argument is M_1.
                    case RamParameterType.Inj_FirstPulse_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The engine start table uses the same triple as the temperature auxiliary
                    // tables.
                    case RamParameterType.Inj_EngineStart_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The post-start enrichment table is one of few injection tables with M_10 in
                    // first position, and it has M_1 in the middle.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The three cylinder trim tables all end in M_10 but differ in their first
                    // argument: M_1 for RPM, M_1000 for MAP and M_100 for time.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The fast and decay pulse tables share M_10, M_1, M_1000, the same first
                    // argument as the post-start table but with M_1000 last.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Dead time tables A and B share M_1, M_100, M_1000. The middle M_100 also
                    // appears in the lambda time table and in the many time-based function tables
                    // further down.
                    case RamParameterType.Inj_DeadTime_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Fase uses M_1, M_1, M_10, the same triple as the RPM-based cylinder trim
                    // table.
                    case RamParameterType.Inj_Fase:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda target tables mirror the main fuel tables: the MAP one uses
                    // M_1000 and the TPS one uses M_10 in the middle, and both end in M_1000.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The closed-loop tables end in M_10 rather than M_1000. Their MAP and TPS
                    // variants keep the same middle arguments as the lambda tables.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda limit tables pass the same triples as the closed-loop tables of
                    // the same axis kind.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda time table ends in M_1000. The time-limits table further down
                    // ends in M_10, even though both pass M_100 in the middle.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The RPM stage table passes M_1 in both first positions. The time stage table
                    // below moves M_100 to first position instead of the middle.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                        #region FLEX FUEL
                    // The flex fuel injection tables start with M_1000 or M_10 instead of the M_1
                    // most tables use. The MAP tables start with M_1000 and the TPS tables with
                    // M_10.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The start-prime and fast flex fuel tables return to M_1 first, with M_10,
                    // M_10 after it.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda flex fuel tables keep the flex fuel first arguments but end in
                    // M_1000, like the other lambda tables.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                        #endregion

                    #endregion

                    #region FUNCTIONS
                    // The automatic gearbox and lockup tables live in Ajuste.FuncTables, not
                    // InjTables. Gear change and lockup end in M_1, and the line-pressure and
                    // accumulator tables end in M_10.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The line pressure temperature trim and change trim tables use the same
                    // triple as the base line pressure table.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lockup table has the same triple as the gear change table.
                    case RamParameterType.Lockup_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    #endregion
                    #region PRO NITRO


                    // These Pro Nitro parameters write into three different containers: the
                    // injection tables into InjTables, the ignition table into IgnTables, and the
                    // stage and cut-off tables into FuncTables.
                    case RamParameterType.Inj_ProN_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The Pro Nitro pressure table passes M_10 in the middle, unlike table A and
                    // the cylinder table, which pass M_1 there.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // This is the only Pro Nitro table stored in IgnTables, although its case sits
                    // with the other Pro Nitro parameters.
                    case RamParameterType.Ign_ProN_Tbl:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The stage-time and injection and ignition off tables end in M_100. The
                    // stage-RPM table passes M_1 in all three positions.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    #endregion
                    #region IGNITION
                    // The ignition fast adjust is decoded like the injection fast adjusts, with
                    // the parameterless ToShort and a 0.1 factor. A raw 55 gives 5.5 and a raw -20
                    // gives -2.0.
                    case RamParameterType.IgnFastAdjust:
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1d; //FLOAT
                        break;

                    // The legacy ignition tables all end in M_10. The RPM one has M_1 in the
                    // middle, the MAP one M_1000 and the TPS one M_10.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The current main ignition MAP and TPS tables pass the same triples as the
                    // legacy auxiliary MAP and TPS tables.
                    case RamParameterType.Ign_Main_MAP_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ignition temperature tables share M_1, M_10, M_10 with the injection
                    // temperature tables.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_CylinderTrim_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The dwell table ends in M_1000 with M_100 in the middle, unlike the other
                    // ignition tables, which end in M_10.
                    case RamParameterType.Ign_Dwell_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The rotary time split tables follow the MAP and TPS pattern of the main
                    // ignition tables.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The voltage-based dwell MAP table starts with M_1000, and the RPM variant
                    // starts with M_1. Both keep M_100, M_1000 after the first position.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The energy table ends in M_1 with M_1000 in the middle.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // RamParameterType.Ign_Startup_Table writes to a property named
                    // Ign_Startup_Temp_Table; the two names differ.
                    case RamParameterType.Ign_Startup_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ignition flex fuel tables repeat the injection flex fuel first
                    // arguments, M_1000 for MAP and M_10 for TPS, with M_10, M_10 after them.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The mechanical fuel stage table uses the same triple as the ignition
                    // cylinder trim table.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ignition cylinder trim time table uses the same triple as the injection
                    // cylinder trim time table, M_100, M_1, M_10.
                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    #endregion

                    #region MORE FUNCTIONS

                    // Time-based function tables pass M_100 in the middle. The rev limiter ends in
                    // M_1, while the timing retard and enrichment tables end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Time_TimingRetard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Time_Enrichment_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Nitro control by RPM and by speed pass M_1, M_1, M_10. Control by time moves
                    // to M_100 in the middle, the same pattern used for boost control below.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The boost control tables mirror the nitro control tables argument for
                    // argument.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The two-step spool table uses M_1000 in the middle, like the MAP-based
                    // enrichment tables.
                    case RamParameterType.Two_Step_Spool_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_TimingRetard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro enrichment MAP and TPS tables follow the injection closed-loop MAP
                    // and TPS triples.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ETC and idle position tables share M_1, M_10, M_10. Only the post-start
                    // position table passes M_1 in the middle.
                    case RamParameterType.ETC_Slew_Control_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_PostStart_Pos_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The idle RPM tables end in M_1. The target RPM table has M_10 in the middle
                    // and the post-start RPM table has M_1 there.
                    case RamParameterType.Idle_Target_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The property written here carries a _NEW suffix, Func_GearRetard_NEW_Table,
                    // while the parameter name does not. The gear enrich and gear change tables
                    // below follow the same naming.
                    case RamParameterType.Gear_Retard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The crankshaft and driveshaft time-based tables all pass M_100 in the
                    // middle. The value tables end in M_10 and the RPM, speed and limiter tables
                    // end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // Driveshaft retard tables come in Sup and Inf pairs, each with its own
                    // parameter and its own target. Updating one never touches the other.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Gear enrich writes to Func_GearEnrich_NEW_Table with the same triple as the
                    // gear retard table.
                    case RamParameterType.Gear_Enrich_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The gear change enrichment table has M_100 in the middle, not M_1 as in the
                    // gear enrich table, and targets another _NEW property.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Nitro PWM-based enrichment and retard share one triple; only the target
                    // differs.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The three cut tables use the same triple as the time-based RPM and limiter
                    // tables, M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The wastegate target tables end in M_1000. The time tables pass M_100 in the
                    // middle and the RPM tables pass M_1.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The wastegate dead time table is one of few with M_100 first and M_1000 in
                    // the middle. The second wastegate controller's dead time table further down
                    // repeats this triple.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The generic PWM output MAP control table passes the common MAP-based triple
                    // M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The per-gear wastegate time tables have one case each for gears 1 to 10, all
                    // with the same triple. A gear with no case would have its data ignored.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Gears 7 to 10 continue the same mapping; their cases appear with a blank
                    // line missing between G6 and G7, which has no effect.
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Gear 10 is the last per-gear wastegate time table, written to
                    // Wstgt_Target_Gear_10_Time_Table.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;


                    // The wheelie tables start with M_10 and pass M_100 in the middle. The
                    // time-retard tables end in M_10 and the time-cut tables end in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The per-gear wastegate RPM tables, gears 1 to 10, repeat the triple of the
                    // base wastegate RPM table, M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The hard cut RPM table has M_10 in the middle and ends in M_1.
                    case RamParameterType.HardCut_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The auxiliary pump pulse time table ends in M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The line lock and maximum throttle position tables differ in the middle
                    // argument, M_10 versus M_100, and both end in M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The gear change retard table writes to another _NEW property with the same
                    // triple as the gear change enrichment table.
                    case RamParameterType.Gear_Change_Retard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Traction control tables come in three series of six: by time, by RPM and by
                    // speed. All of them start with M_10 and end in M_10. The time series passes
                    // M_100 in the middle.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The RPM series of traction control tables passes M_1 in the middle.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The parameter names use Speed while the targets use Spd. The speed series
                    // passes the same triple as the RPM series.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The flex fuel wastegate table and the flex fuel maximum pressure alert both
                    // end in M_1000. The generic PWM flex fuel table ends in M_10.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.FlexFuel_GenPWM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The second nitro stage's RPM, speed and time control tables repeat the first
                    // stage's triples.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Nitro2 timing retard, enrichment and PWM-based tables match their
                    // first-stage counterparts argument for argument. Only the target property
                    // differs.
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_PWMBased_Retard:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The VVTI target tables put M_1000 first for MAP and M_10 first for TPS, with
                    // M_1, M_10 after, like the cylinder trim MAP table.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The wastegate speed target table ends in M_1000 like the RPM and time
                    // targets. The second wastegate controller's tables that follow reuse every
                    // triple of the first controller.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The second controller's dead time table repeats M_100, M_1000, M_100.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The second controller's per-gear time tables cover gears 1 to 10 with the
                    // triple M_1, M_100, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The second controller's per-gear RPM tables cover gears 1 to 10 with M_1,
                    // M_1, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The ALS opening table ends in M_10, and the hard cut gear table passes M_1
                    // in every position.
                    case RamParameterType.ALS_Opening_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.HardCut_Gear_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The minimum oil pressure alert table ends in M_1000, like the other pressure
                    // targets.
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The Egate target tables follow the wastegate targets: RPM and speed pass
                    // M_1, M_1, M_1000, and time passes M_1, M_100, M_1000. The TPS correction
                    // table ends in M_10.
                    case RamParameterType.Egate_Tar_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Correction_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The per-gear Egate time tables cover gears 1 to 10, each with its own case
                    // and target.
                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The per-gear Egate RPM tables cover gears 1 to 10 and repeat the Egate RPM
                    // triple.
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The Egate target position table ends in M_100 rather than M_1000.
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        this.EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The flow tables for Egate 1 and 2 share M_1, M_100, M_100 and are kept as
                    // separate targets.
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The ETC opening RPM tables have one general (GN) table and then one per gear
                    // from 1 to 10, all with M_1, M_10, M_10.
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The Egate initial position target table passes M_1000 in the middle and ends
                    // in M_100.
                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.EGate_P_Var_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.EGate_I_Var_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.EGate_D_Var_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The nitro MAP control tables for stages 2 and 1 share the common MAP triple;
                    // stage 2 comes first here, and the order has no effect.
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The per-gear boost time tables, gears 1 to 10, pass M_1, M_100, M_10, the
                    // same triple as Boost_Time_Ctrl_Table.
                    case RamParameterType.Boost_Gear1_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear2_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear3_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear4_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear5_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear6_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear7_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear8_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear9_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear10_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The per-gear boost RPM tables, gears 1 to 10, pass M_1, M_1, M_10, the same
                    // triple as Boost_RPM_Ctrl_Table.
                    case RamParameterType.Boost_Gear1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro stage 1 per-gear RPM tables, gears 1 to 10, use the same triple as
                    // the per-gear boost RPM tables.
                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro stage 2 per-gear RPM tables repeat the stage 1 triple for gears 1
                    // to 10.
                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro stage 1 per-gear time tables, gears 1 to 10, pass M_100 in the
                    // middle like the other time-based control tables.
                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro stage 2 per-gear time tables mirror stage 1 for gears 1 to 10.
                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    #endregion
                    #region EV FUNCTIONS
                    #region TORQUE CONTROL
                    // The EV torque tables all end in M_10. Pedal position, battery voltage, state
                    // of charge and temperature tables pass M_10 in the middle, and RPM and speed
                    // tables pass M_1.
                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_Speed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Among the EV torque tables, open cell voltage passes M_1 in the middle while
                    // open battery voltage passes M_10.
                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    #endregion
                    #region REGEN Control
                    // The EV regen tables repeat the torque tables' triples for the same inputs,
                    // and the regen set adds a brake pressure table.
                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_Speed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The brake pressure regen table, whose target property is spelled
                    // EV_Regen_BrakePres_Table, uses M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_Regen_BrakePres_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    #endregion
                    #region IO CONTROL
                    // The EV torque PWM output table has the same triple as the pedal position
                    // tables.
                    case RamParameterType.EV_TorquePWMOut_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.EV_TorquePWMOut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    #endregion
                    #endregion
                    #region ELECTRONIC THROTTLE
                    // The MAF limit tables pass M_1, M_10 and M_1000 in the middle for RPM, TPS
                    // and MAP respectively, and all end in M_10.
                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.MAF_Lim_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.MAF_Lim_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.MAF_Lim_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ETC slew rate open and close tables share one triple but are stored in
                    // separate properties.
                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Open_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Close_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    #endregion
                    #region WMI CONTROL
                    // The WMI MAP-based tables pass M_1000 in the middle and the TPS, PWM and
                    // temperature tables pass M_10. The RPM table passes M_1 and the time table
                    // M_100. All end in M_10.
                    case RamParameterType.WMI_Enrichement_MAP_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Enrichement_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Enrichement_PWM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Retard_PWM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_Retard_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Retard_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_Retard_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_MAP_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Time_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_AirTemp_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_AirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_EgtTemp_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_EgtTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The WMI compensation PWM tables target properties named WMI_CompPwm_...,
                    // while their parameters are named WMI_Pwm_....
                    case RamParameterType.WMI_Pwm_EngineTemp_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Pwm_AirTemp_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The exhaust gas temperature compensation table passes M_1 in the middle,
                    // unlike the engine and air temperature compensation tables, which pass M_10.
                    case RamParameterType.WMI_Pwm_EgtTemp_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda target compensation table passes M_100 in the middle.
                    case RamParameterType.WMI_Pwm_LambdaTarget_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    #endregion
                    #region TCU CONTROL
                    // The TCU torque tables follow the TPS and MAP pattern: M_10 or M_1000 in the
                    // middle, then M_10.
                    case RamParameterType.TCU_Torque_TPS_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.TCU_Torque_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.TCU_Torque_MAP_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.TCU_Torque_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    #endregion

                    #region LEDS
                    // The LED configuration is a whole block sent to its helper.
                    case RamParameterType.LedsConfig:
                        this.LedsConfigSetData(buffer);
                        break;
                    // Both LED bar tables pass M_1 for all three arguments.
                    case RamParameterType.LedBar_Color_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The RPM LED bar table writes to LedBar_RPM_NEW_Table; the parameter name has
                    // no _NEW.
                    case RamParameterType.LedBar_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                        #endregion

                    // The security configuration is a whole block decoded by its own helper.
                    case RamParameterType.SecurityConfig:
                        this.SecurityConfigSetData(buffer);
                        break;
                    // These datalogger settings have their own helper, separate from
                    // DataloggerSetData used for LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings:
                        this.DataloggerFTManagerSettingsSetData(buffer);
                        break;
                    #region FLASH COPY PARAMETERS
                    // From here on, each parameter is one scaled scalar in Ajuste.Config, read
                    // with ToShort(ref pos) from offset 0. A raw 150 gives 15.0 with the 0.1
                    // factor.
                    case RamParameterType.FastInjColdPercent:
                        Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;//FLOAT
                        break;

                    // The maximum TPS delta values for 0 and 50 use the same 0.1 factor. A raw 333
                    // gives 33.3, and a negative raw -10 gives -1.0.
                    case RamParameterType.FastInjDeltaMaxTps_0:
                        Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;//FLOAT
                        break;

                    case RamParameterType.FastInjDeltaMaxTps_50:
                        Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;//FLOAT
                        break;

                    case RamParameterType.InjDecay_TPS_DeadZone:
                        Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref pos) * 0.1d);//FLOAT
                        break;

                    // The fast injection dead zone uses the same inside-the-call form, with the
                    // same result: a raw 12 gives 1.2.
                    case RamParameterType.InjFast_TPS_DeadZone:
                        Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref pos) * 0.1d);//FLOAT
                        break;

                    // The P2P ETC opening scales by 0.1, so a raw 805 gives 80.5.
                    case RamParameterType.P2P_ETC_Opening:
                        Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;//FLOAT
                        break;

                    // This value alone scales by 0.001, so a raw 1500 gives 1.5 and the short
                    // range limits it to -32.768 to 32.767. The parameter name ends in TimeOUT but
                    // the property is P2P_Timeout.
                    case RamParameterType.P2P_ETC_TimeOUT:
                        Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001d;//FLOAT
                        break;

                    // This value is not scaled: a raw 50 becomes 50.0.
                    case RamParameterType.IdleControlSpeed:
                        Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref pos));
                        break;

                    // Both load compensation values use a 0.1 factor, so a raw 25 gives 2.5.
                    case RamParameterType.IdleEletro1LoadComp:
                        Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;
                        break;

                    case RamParameterType.IdleEletro2LoadComp:
                        Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;
                        break;

                    // The short is assigned directly without conversion or scaling, so 500 stays
                    // 500. The property must accept an implicit conversion from short for this
                    // line to compile.
                    case RamParameterType.IdlePWMFrequency:
                        Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref pos);
                        break;

                    // The reaction level is stored raw, like the PWM frequency.
                    case RamParameterType.IdleReactionLevel:
                        Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref pos);
                        break;

                    case RamParameterType.IdleIgnMax:
                        Ajuste.Config.IdleIgnMax = buffer.ToShort(ref pos) * 0.1d;
                        break;

                    case RamParameterType.IdleIgnMin:
                        Ajuste.Config.IdleIgnMin = buffer.ToShort(ref pos) * 0.1d;
                        break;

                    // The parameter name includes AC, but the property written is IdleLoadRPMComp.
                    // The value is stored unscaled, so a raw 200 becomes 200.0.
                    case RamParameterType.IdleACLoadRPMComp:
                        Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref pos));
                        break;

                    // The literal 0.1 without a suffix is already a double, so this matches 0.1d:
                    // a raw 37 gives 3.7. The target property is IdleLoadPosComp.
                    case RamParameterType.IdleACLoadPERCComp:
                        Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
                        break;

                    // Minimum and maximum timing are decoded independently. Nothing here checks
                    // that the minimum stays below the maximum; a raw -100 and 400 give -10.0 and
                    // 40.0.
                    case RamParameterType.IgnitionMinTiming:
                        Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;
                        break;

                    case RamParameterType.IgnitionMaxTiming:
                        Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;
                        break;

                    // The parameter GearChangeTPSRetard is stored as Config.GearChangeRetardTPS,
                    // with its name parts in a different order. A raw 75 gives 7.5.
                    case RamParameterType.GearChangeTPSRetard:
                        Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1d;
                        break;

                        #endregion
                }
            }
            catch (Exception ex)
            {
                // The new exception's message names the parameter, and the original exception is
                // kept as InnerException with its own stack trace. Enum ToString yields the member
                // name, such as "SetData error in InjFastAdjustA", or the number for a value with
                // no named member.
                Exception exce = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // The wrapper is thrown from here, so its own stack trace starts in SetData.
                // Callers that need the failing helper must look at InnerException.
                throw exce;
            }
        }
    }
}
