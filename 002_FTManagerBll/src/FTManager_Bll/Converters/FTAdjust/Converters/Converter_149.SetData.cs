/*
 * Decodes a raw byte buffer for one memory parameter and stores the result in the matching part of
 * the shared Ajuste settings object, using a switch over RamParameterType. Most table parameters
 * go to EcuTableSetData with a destination table and a triple of EcuTable.ValueTypeEnum selectors
 * chosen for that table. Whole configuration blocks go to dedicated helpers such as ConfigSetData
 * or InSensorSetData, and three single values are decoded inline from a short. The output block is
 * cut into consecutive fixed-size slices through one index passed by reference, so the order of
 * those calls decides which output gets which bytes. Any exception is rethrown wrapped with the
 * parameter name, and a parameter type with no case returns without touching Ajuste.
 */
using System;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_149 : IConverter
    {
        

        /// <summary>
        /// Links a memory parameter with a particular piece of data.
        /// </summary>
        /// <param name="ramParameter">Memory parameter.</param>
        /// <param name="buffer">Buffer of data.</param>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // Every branch sits inside this try so that an exception from any helper, from ToShort
            // or from slicing the buffer reaches the one catch below and is tagged with the
            // parameter name. Without it, the caller would get the bare inner error with no hint
            // of which parameter was being decoded.
            try
            {
                // Links a memory parameter with a particular piece of data.
                switch (ramParameter)
                {

                    // The engine configuration arrives as one block and is handed whole to
                    // ConfigSetData. The switch checks no length before passing a buffer on, here
                    // or in any other helper case.
                    case RamParameterType.EngineConfig:
                        // Only the buffer is passed, not ramParameter, so ConfigSetData works from
                        // the buffer contents alone.
                        ConfigSetData(buffer);
                        break;

                    // The output block holds every output configuration back to back. Unlike the
                    // input sensors below, which each have their own parameter type, it is cut
                    // into slices here and each slice goes to OutSensorSetData.
                    case RamParameterType.OutputConfig:
                        // idx starts at zero and is passed by reference to every
                        // SubArrayFromRefIdx call. Each slice is therefore taken from wherever the
                        // previous call left the index, which makes the order of the calls below
                        // part of the buffer layout.
                        int idx = 0;
                        // Config_A1 takes the first slice. Write S for SENSOR_OUT_SIZE; if each
                        // call advances idx by S, this slice covers bytes 0 to S-1. The string
                        // argument is a hand-written copy of the field name, so it does not change
                        // when the field is renamed and must be kept in step by hand.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A2 is the second slice and starts at S, because idx was moved
                        // past A1's bytes by the previous call.
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A5 is the fifth call, so it starts at 4 × S. With a slice size of
                        // 10 bytes, for example, it would cover bytes 40 to 49.
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A8 is the eighth slice, starting at 7 × S. After this call only
                        // eight of the A outputs have been filled; A9 to A16 come later in the
                        // buffer.
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // The B outputs follow directly after A8, so Config_B1 is the ninth slice
                        // and starts at 8 × S. With a slice size of 10 it would start at byte 80.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B8 is the sixteenth slice and starts at 15 × S, which closes the
                        // B group.
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Only C1 to C4 appear here, and A9 to A16 follow them. The buffer layout
                        // is not grouped by letter, so this sequence must not be sorted by name.
                        // Config_C1 is the seventeenth slice and starts at 16 × S.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C4 is the twentieth slice, starting at 19 × S. The remaining C
                        // outputs come only after the second block of A outputs.
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A9 is the twenty-first slice and starts at 20 × S, twelve slices
                        // after A8. Inserting a new output call anywhere above this line would
                        // shift A9 and every later slice by one S.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A16 is the twenty-eighth slice, starting at 27 × S, and ends the
                        // second A group.
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // C5 to C8 are the last four slices, the twenty-ninth to thirty-second, so
                        // Config_C5 starts at 28 × S.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C8 is the thirty-second and last slice. After it, idx stands at
                        // 32 × S if each call advanced it by S, and this case reads no byte past
                        // that point.
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx,
                            FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // If any call above throws, the calls that already ran are not undone
                        // here, and the catch reports the failure under OutputConfig.
                        break;

                    // Each input sensor has its own parameter type and gets the whole buffer, so
                    // no offset bookkeeping is needed. The number in the case, the Config_In field
                    // and the name string must all match; a copied case needs all three changed
                    // together.
                    case RamParameterType.Sensor1Config:
                        // The same helper serves every input sensor. Only the destination object
                        // and its name string change from case to case.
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

                    // Sensor 10 follows the same pattern as sensors 1 to 9: the whole buffer goes
                    // to the Config_In_10 destination.
                    case RamParameterType.Sensor10Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;
                    // Sensor 11 sits directly under the sensor 10 case without a blank line, but
                    // it is a separate case with its own break, so there is no fall-through.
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

                    // Sensor 20 is the last input sensor with a case. Any RamParameterType without
                    // a case reaches the end of the switch with no effect, because there is no
                    // default branch.
                    case RamParameterType.Sensor20Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;
                        
                    // Interface, dashboard, CAN, sensor settings and log configuration each go
                    // whole to their own helper. As with the engine configuration, only the buffer
                    // is passed on.
                    case RamParameterType.InterfaceConfig:
                        InterfaceSetData(buffer);
                        break;

                    // The three secondary dashboards have three separate helpers rather than one
                    // helper taking an index, so each layout is decoded on its own.
                    case RamParameterType.Dashboard_Secondary_1:
                        DashSecondary_1_SetData(buffer);
                        break;

                    // Dashboard 2 is routed to DashSecondary_2_SetData; swapping helpers between
                    // these cases would store one dashboard's data under another.
                    case RamParameterType.Dashboard_Secondary_2:
                        DashSecondary_2_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        DashSecondary_3_SetData(buffer);
                        break;

                    // CAN settings are a single block for one helper, with no slicing done here.
                    case RamParameterType.CanSettings:
                        CanSettingsSetData(buffer);
                        break;

                    // SensorsSettings is a different parameter from the individual SensorNConfig
                    // types above and is decoded by its own helper.
                    case RamParameterType.SensorsSettings:
                        SensorsSettingsSetData(buffer);
                        break;

                    // LogConfig goes to DataloggerSetData. The separate
                    // FTManager_DataloggerSettings parameter near the end of the switch has its
                    // own helper.
                    case RamParameterType.LogConfig:
                        DataloggerSetData(buffer);
                        break;

                    // Fast adjustment A is a single value, not a table, so it is decoded inline
                    // instead of through EcuTableSetData.
                    case RamParameterType.InjFastAdjustA:
                        // The buffer is read as a signed short and scaled by 0.1. A raw 25 gives
                        // 2.5 and a raw -15 gives -1.5, and the short range maps to -3276.8
                        // through 3276.7. The multiply is done in binary floating point, so a raw
                        // 3 yields 0.30000000000000004 rather than exactly 0.3.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // Fast adjustment B is decoded exactly like A; only the destination field
                    // differs.
                    case RamParameterType.InjFastAdjustB:
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // Table parameters go to EcuTableSetData with the destination table, the
                    // parameter type, the buffer and three ValueTypeEnum selectors. Unlike the
                    // block helpers, this one also receives ramParameter. The legacy main MAP
                    // tables use M_1, M_1000, M_1000, the same triple as the current main MAP
                    // tables further down.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Table B uses the same three selectors as table A, so the A and B variants
                    // differ only in their destination.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The TPS-based main tables keep M_1 first and M_1000 third but use M_10 as
                    // the second selector, where the MAP tables use M_1000. A MAP case copied to
                    // make a TPS case must change that middle argument.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The legacy auxiliary RPM table uses M_1, M_1, M_10. The same triple recurs
                    // for Inj_Fase, cylinder trim RPM and several ignition and function tables.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The current main MAP table passes the same arguments as its legacy
                    // counterpart apart from the destination. Legacy and current tables are stored
                    // in different Ajuste.InjTables members.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The current main TPS tables again mirror their legacy versions: M_1, M_10,
                    // M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The TPS idle table uses M_1 as the second selector, not the M_10 used by the
                    // main TPS tables, while keeping M_1000 third.
                    case RamParameterType.Inj_TPSIdle_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The auxiliary injection tables end with M_10, not the M_1000 of the main
                    // tables. The MAP variant keeps M_1000 as the second selector.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The auxiliary TPS, engine temperature and air temperature tables all share
                    // M_1, M_10, M_10.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The first-pulse table is the only injection table in this switch whose third
                    // selector is M_1. Its destination field is Inj_FirtPulse_Table, spelled as it
                    // stands.
                    case RamParameterType.Inj_FirstPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The engine start table uses the same triple as the auxiliary temperature
                    // tables, M_1, M_10, M_10.
                    case RamParameterType.Inj_EngineStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The post-start enrichment table puts M_10 first and M_1 second, the reverse
                    // of the start table above it, and ends with M_10.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The two cylinder trim tables share M_1 second and M_10 third. They differ in
                    // the first selector: M_1 for the RPM table and M_1000 for the MAP table.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Cylinder trim MAP is one of the few tables here with M_1000 in the first
                    // position; dwell map voltage in the ignition group is another.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The fast and decay pulse tables share M_10, M_1, M_1000, so a change to one
                    // triple probably belongs in both.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The dead time A and B tables use M_1, M_100, M_1000; M_100 is the middle
                    // selector here, as in the lambda time and dwell tables.
                    case RamParameterType.Inj_DeadTime_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Fase is a table like the others, decoded with M_1, M_1, M_10 through the
                    // same helper.
                    case RamParameterType.Inj_Fase:
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda MAP and TPS tables use the same triples as the main MAP and TPS
                    // tables: M_1000 or M_10 in the middle and M_1000 at the end.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The closed-loop MAP tables keep M_1000 as the middle selector but end with
                    // M_10 instead of M_1000. A and B share the triple.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The closed-loop TPS tables use M_1, M_10, M_10, the same triple as the
                    // auxiliary TPS table.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda limit tables repeat the closed-loop triples: M_1000 middle for
                    // MAP and M_10 middle for TPS, both ending in M_10.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Among the lambda time tables, the time and RPM-stage tables end with M_1000
                    // and the limits table ends with M_10. The time and limits tables share M_100
                    // in the middle.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The time-stage table is the only injection table in this switch with M_100
                    // as the first selector.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ProNitro cases write into three containers: InjTables, IgnTables and
                    // FuncTables. The destination is fixed by each case, not derived from the
                    // parameter name.
                    case RamParameterType.Inj_ProN_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:
                        // The ProNitro pressure table uses M_10 in the middle, while the A and
                        // cylinder tables use M_1 there.
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Ign_ProN_Tbl sits among the injection cases but writes to IgnTables, with
                    // M_1, M_1, M_10.
                    case RamParameterType.Ign_ProN_Tbl:
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The stage time, injection-off and ignition-off tables all end with M_100.
                    // The stage RPM table uses M_1 for all three selectors.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer,
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The ignition fast adjustment uses the same signed-short-times-0.1 decoding
                    // as the injection fast adjustments: a raw 120 becomes 12.0 and a raw -50
                    // becomes -5.0.
                    case RamParameterType.IgnFastAdjust:
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // Most ignition tables end with M_10. The exceptions are the three dwell
                    // tables, which end with M_1000, and the energy table, which ends with M_1.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The legacy auxiliary ignition MAP and TPS tables use the same triples as
                    // their current counterparts below.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ignition main MAP table uses M_1, M_1000, M_10, the same triple as the
                    // injection auxiliary MAP table; the TPS table below uses M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ignition temperature tables share M_1, M_10, M_10 with the injection
                    // temperature tables.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Ignition cylinder trim has a single table decoded with M_1, M_1, M_10, where
                    // injection has separate RPM and MAP trim tables.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The dwell table uses M_1, M_100, M_1000, the same triple as the injection
                    // dead time tables.
                    case RamParameterType.Ign_Dwell_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The rotary split tables follow the MAP/TPS pattern: M_1000 or M_10 in the
                    // middle and M_10 at the end.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The dwell map voltage table puts M_1000 first, where the dwell RPM voltage
                    // table below has M_1; both keep M_100 and M_1000 after it.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The energy table is the only ignition table ending with M_1, and its middle
                    // selector is M_1000.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The Ign_Startup_Table parameter is stored in Ign_Startup_Temp_Table; the
                    // field and enum names differ, so searching for one will not find the other.
                    case RamParameterType.Ign_Startup_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Time-based function tables use M_100 as the middle selector. The rev limiter
                    // table ends with M_1, and the retard and enrichment tables end with M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Time_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Time_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro and boost control tables come in RPM, speed and time forms. RPM
                    // and speed use M_1, M_1, M_10, while time swaps the middle selector to M_100.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The two-step spool table uses the MAP-style triple M_1, M_1000, M_10.
                    case RamParameterType.Two_Step_Spool_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro timing retard table uses M_1, M_1, M_10; the nitro enrichment MAP
                    // and TPS tables below follow the MAP/TPS pattern with M_1000 or M_10 in the
                    // middle.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;


                    // The two ETC tables and the two idle target position tables all share M_1,
                    // M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The idle post-start position table keeps M_1 in the middle, while the target
                    // position tables use M_10 there.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The idle target RPM table ends with M_1 and has M_10 in the middle. The
                    // post-start RPM table uses M_1 for all three selectors.
                    case RamParameterType.Idle_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The gear retard table uses M_1, M_1, M_10; the gear enrichment table further
                    // down uses the same triple.
                    case RamParameterType.Gear_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The crankshaft and driveshaft timer tables all have M_100 in the middle. The
                    // retard value tables end with M_10, and the RPM, speed and limiter tables end
                    // with M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The Sup and Inf driveshaft variants are decoded identically and differ only
                    // in the FuncTables member they fill.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The gear enrichment case sits between driveshaft cases. Case order in a
                    // switch has no effect on which branch runs, so it can be moved freely.
                    case RamParameterType.Gear_Enrich_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The gear change enrichment table uses the time-style triple M_1, M_100,
                    // M_10, not the M_1, M_1, M_10 of the gear enrichment table.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The three limiter cut tables use M_1, M_100, M_1, matching the driveshaft
                    // RPM and speed tables.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The wastegate target time table uses M_1, M_100, M_1000. Its per-gear
                    // versions further down repeat this triple.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The wastegate dead time table uses M_100, M_1000, M_100, a triple no other
                    // case in this switch repeats.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;
                    // The wastegate target RPM table uses M_1, M_1, M_1000. Its per-gear RPM
                    // versions repeat it.
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The generic PWM output MAP table uses the MAP-style triple M_1, M_1000,
                    // M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Gears 1 to 6 each have their own time table type and destination, all with
                    // the triple of the non-gear wastegate time table.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The wheelie tables put M_10 first and M_100 in the middle. The retard tables
                    // end with M_10 and the cut tables with M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The per-gear wastegate RPM tables 1 to 6 share M_1, M_1, M_1000 with
                    // Wstgt_Target_RPM_Table.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The hard cut RPM table uses M_1, M_10, M_1, while the auxiliary pump table
                    // below ends with M_100.
                    case RamParameterType.HardCut_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer,
                                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The line lock PWM table uses M_1, M_10, M_10. The throttle limit and gear
                    // change retard tables below use M_100 in the middle.
                    case RamParameterType.LineLock_PWM_Table:
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Gear_Change_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The Eletro1 duty table, with its name spelled as it stands, uses M_1, M_10,
                    // M_10.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Traction control time tables 1 to 6 share M_10, M_100, M_10. The number in
                    // each case must match the TractionCtrl_Tps_Time member it fills.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Traction control RPM tables 1 to 6 use M_10, M_1, M_10, the same triple as
                    // the speed tables that follow, but with different destinations.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The speed tables are stored in TractionCtrl_Tps_Spd members, a shorter name
                    // than the parameter types use.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The LED configuration is a block that goes whole to its own helper, while
                    // the LED bar tables below go through EcuTableSetData.
                    case RamParameterType.LedsConfig:
                        LedsConfigSetData(buffer);
                        break;

                    // The LED bar colour and RPM tables use M_1 for all three selectors.
                    case RamParameterType.LedBar_Color_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, ramParameter, buffer,
                                         EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The security configuration is passed whole to SecurityConfigSetData, with no
                    // slicing or scaling here.
                    case RamParameterType.SecurityConfig:
                        SecurityConfigSetData(buffer);
                        break;

                    // The FTManager datalogger settings have a helper separate from the LogConfig
                    // case above.
                    case RamParameterType.FTManager_DataloggerSettings:
                        DataloggerFTManagerSettingsSetData(buffer);
                        break;

                }
            }
            catch (Exception ex)
            {
                // Any exception is wrapped with the enum name and the original kept as
                // InnerException; a failure in an OutputConfig slice reads "SetData error in
                // OutputConfig". For a value with no named member, ToString yields the number
                // instead.
                Exception exception = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // Throwing a new exception makes this method the visible origin, while the
                // original stack trace stays on InnerException. Types with no case never reach
                // this point, because they throw nothing.
                throw exception;
            }
        }
        

    }
}
