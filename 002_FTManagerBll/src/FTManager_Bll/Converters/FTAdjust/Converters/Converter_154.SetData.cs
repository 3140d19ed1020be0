/*
 * Decodes the byte buffer received for one RAM parameter and stores it in the matching part of
 * Ajuste. SetData switches on the RamParameterType and sends the buffer one of four ways. Block
 * settings go to a per-area helper. Output and input channels go to OutSensorSetData or
 * InSensorSetData. The many injection, ignition and function tables go to EcuTableSetData, with a
 * target table and three ValueTypeEnum arguments. The fast-adjust values are decoded inline from a
 * single short. Nothing is returned; results land in Ajuste, and any exception raised inside a
 * case is rethrown wrapped with the parameter name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_154 : IConverter
    {
        /// <summary>
        /// Writes one parameter's bytes into Ajuste. The caller chooses the destination through
        /// ramParameter and must supply a buffer laid out for that destination, because no case
        /// checks the buffer against the id. Each case touches only its own target, so different
        /// parameters can arrive in any order. For the inline fast-adjust cases, a second call for
        /// the same id simply replaces the stored value. An id with no case falls through to
        /// default and leaves Ajuste untouched.
        /// </summary>
        public void
        SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The whole switch sits in one try, so a failure surfaces with the parameter name
            // attached. That covers a failure in a helper, in slicing, in ToShort or in table
            // decoding. Nothing is rolled back, so writes already made stay. If the OutputConfig
            // case fails on its tenth slice, the first nine outputs have already received their
            // bytes.
            try
            {
                // Cases are matched by enum value, so their order below has no effect on
                // behaviour; it only groups related ids. Moving a case is harmless, but giving two
                // cases the same label does not compile.
                switch (ramParameter)
                {

                    // The engine configuration block is handed whole to ConfigSetData, which owns
                    // its layout; this method does no slicing or checking for it.
                    case RamParameterType.EngineConfig:

                        ConfigSetData(buffer);

                        break;

                    // The output block is a single buffer holding 32 records of SENSOR_OUT_SIZE
                    // bytes each, read back to back. The position of each call below decides which
                    // record each output object receives.
                    case RamParameterType.OutputConfig:
                        // idx is the read cursor shared by all 32 calls. It is passed by ref so
                        // SubArrayFromRefIdx can move it past each slice it takes, and the next
                        // call continues where the last stopped. A C# switch block is a single
                        // declaration scope, so no other case can declare its own variable named
                        // idx.
                        int idx = 0;

                        // Arguments are evaluated left to right, so the slice is cut and idx
                        // advanced before OutSensorSetData runs. Record 1 starts at offset 0. The
                        // name string is written by hand next to the object, so keep the two in
                        // step when editing.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // A2 is record 2 and starts one record in, at SENSOR_OUT_SIZE bytes. Every
                        // following line starts one record further along.
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // A8 closes the first run of A channels. The A outputs are not contiguous
                        // in the buffer: A9 to A16 come only after the B group and C1 to C4.
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));

                        // B1 is record 9, so its slice starts at 8 × SENSOR_OUT_SIZE.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // B8 is record 16. After it the cursor stands at 16 × SENSOR_OUT_SIZE,
                        // where C1 begins.
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));


                        // C1 to C4 occupy records 17 to 20, between the B group and the second
                        // half of the A group.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // C4 is record 20 and ends the first C run; C5 to C8 appear only at the
                        // end of the block.
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));

                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // A16 is record 28. The cursor then stands at 28 × SENSOR_OUT_SIZE, the
                        // start of C5.
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        //C-OUT - 5 a 8
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // C5 to C8 are records 29 to 32, so this case reads 32 × SENSOR_OUT_SIZE
                        // bytes in total. How SubArrayFromRefIdx treats a shorter buffer decides
                        // whether the case stops partway. If it throws, the outputs already filled
                        // keep their data.
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // C8 is the last record. Bytes beyond 32 × SENSOR_OUT_SIZE are not read by
                        // this case.
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        break;

                    // Each input channel has its own parameter id and its own buffer. Unlike the
                    // output block, nothing is sliced here: InSensorSetData receives the whole
                    // buffer with the matching Config_In object and its name.
                    case RamParameterType.Sensor1Config:

                        // The name string is chosen separately from the object on each line. A
                        // copy slip that leaves them mismatched would pass the compiler unnoticed.
                        InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;

                    case RamParameterType.Sensor2Config:

                        InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;

                    case RamParameterType.Sensor3Config:

                        InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;

                    case RamParameterType.Sensor4Config:

                        // Sensor ids map one to one onto Config_In objects with the same number. A
                        // mismatch between case label and object would send one channel's bytes to
                        // another channel without any error.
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

                        // Same pairing as the channels above. The buffer length each channel needs
                        // is decided inside InSensorSetData, not here.
                        InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;

                    case RamParameterType.Sensor9Config:

                        InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;

                    case RamParameterType.Sensor10Config:

                        InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;

                    case RamParameterType.Sensor11Config:

                        InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;

                    case RamParameterType.Sensor12Config:

                        // Channels 11 to 20 follow the same one-to-one pattern. Every input
                        // channel case passes the full, unsliced buffer.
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

                        // Channel 20 is the last input case. Any input id not listed here reaches
                        // default and its buffer is dropped.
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

                    case RamParameterType.Sensor20Config:

                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;

                    // The interface block has its own helper that takes the whole buffer. Its
                    // layout is defined there, so changes to the interface format belong in
                    // InterfaceSetData rather than in this switch.
                    case RamParameterType.InterfaceConfig:

                        InterfaceSetData(buffer);
                        break;

                    // The three secondary dashboards each have their own id and their own helper,
                    // not one shared helper taking an index. A new dashboard needs both a case
                    // here and a new method.
                    case RamParameterType.Dashboard_Secondary_1:

                        DashSecondary_1_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_2:

                        DashSecondary_2_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_3:

                        DashSecondary_3_SetData(buffer);
                        break;

                    // CAN settings are decoded as one block by CanSettingsSetData from the
                    // unsliced buffer.
                    case RamParameterType.CanSettings:

                        CanSettingsSetData(buffer);
                        break;


                    // SensorsSettings is a separate id from the per-channel Sensor1Config to
                    // Sensor20Config cases. It goes to its own helper and does not pass through
                    // InSensorSetData.
                    case RamParameterType.SensorsSettings:

                        SensorsSettingsSetData(buffer);
                        break;

                    // LogConfig is decoded by DataloggerSetData. FTManager_DataloggerSettings near
                    // the end of the switch uses a different helper.
                    case RamParameterType.LogConfig:

                        DataloggerSetData(buffer);
                        break;

                    // The buffer is read as one short and scaled by 0.1, giving one decimal place:
                    // a raw 25 stores 2.5 and a raw -15 stores -1.5. The product is a double, so
                    // some results carry binary rounding; a raw 3 stores 0.30000000000000004.
                    case RamParameterType.InjFastAdjustA:

                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // Decoded exactly like channel A and written to its own field. The A and B
                    // fast adjusts arrive as separate ids and never share a buffer.
                    case RamParameterType.InjFastAdjustB:

                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // Tables are forwarded with ramParameter, so EcuTableSetData receives both the
                    // destination table and the id that produced the buffer. The three
                    // ValueTypeEnum arguments are fixed per table. The MAP-based main fuel tables
                    // use M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:

                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:

                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The TPS main tables differ from the MAP ones only in the middle argument,
                    // M_10 instead of M_1000. Swapping the target between a MAP and a TPS table
                    // would pair a table with the other's arguments.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:

                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:

                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The legacy auxiliary RPM table passes M_1 twice and ends in M_10, the same
                    // triple used later for Inj_Fase and several RPM-keyed function tables.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:

                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The non-legacy main tables use the same triples as their legacy counterparts
                    // but write to different table objects. Legacy and current ids therefore never
                    // overwrite each other.
                    case RamParameterType.Inj_Main_MAP_TableA:

                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:

                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA:

                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:

                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The TPS idle table passes M_1 in the middle, unlike the other TPS-keyed fuel
                    // tables, which pass M_10. Keep this triple with this table when editing
                    // nearby cases.
                    case RamParameterType.Inj_TPSIdle_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The auxiliary fuel corrections end in M_10, where the main fuel tables end
                    // in M_1000. The middle argument still follows the table's name: M_1000 with
                    // MAP, M_10 with TPS or temperature.
                    case RamParameterType.Inj_Aux_MAP_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Aux_TPS_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_EngineTemp_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Inj_FirtPulse_Table is the only injection table in this switch whose last
                    // argument is M_1.
                    case RamParameterType.Inj_FirstPulse_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Inj_EngineStart_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The first argument is M_10 here, while most tables in this switch pass M_1
                    // first. The post-start enrichment table is one of the exceptions.
                    case RamParameterType.Inj_Enrich_PostStart_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_RPM_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Unlike the other MAP-keyed tables, this cylinder trim table carries M_1000
                    // in the first position rather than the second. Its RPM sibling above passes
                    // M_1 first.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The fast pulse and decay pulse tables share the triple M_10, M_1, M_1000 and
                    // differ only in their target table.
                    case RamParameterType.Inj_FastInjectPulse_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Both dead time tables use M_1, M_100, M_1000. The same triple appears for
                    // the lambda time table and the ignition dwell table.
                    case RamParameterType.Inj_DeadTime_TableA:

                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:

                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Fase takes the same triple as the auxiliary and cylinder trim RPM
                    // tables: M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:

                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda target tables follow the main fuel tables: M_1000 in the middle
                    // for MAP, M_10 for TPS, and M_1000 last for both.
                    case RamParameterType.Inj_Map_Lambda_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The closed-loop tables end in M_10 rather than M_1000. The middle argument
                    // again marks MAP or TPS, and the A and B variants are identical apart from
                    // the target.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:

                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:

                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:

                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:

                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda limit tables share the closed-loop triples, so a MAP limit table
                    // and a closed-loop MAP table differ only in their target.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The three time-keyed lambda tables move M_100 between positions. It sits
                    // second for Inj_LambdaTime_Table and Inj_LambdaTimeLimits_Table, and first
                    // for Inj_LambdaTimeStage_Table.
                    case RamParameterType.Inj_Lambda_Time_Tbl:

                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The RPM stage table passes M_1 twice and ends in M_1000, the same ending as
                    // the time stage table below.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:

                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:

                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:

                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // In the flex fuel main tables the MAP or TPS marker moves to the first
                    // argument, M_1000 for MAP and M_10 for TPS. The middle argument is M_10 in
                    // both.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The start prime and fast flex fuel tables share the triple M_1, M_10, M_10.
                    // That is the same triple used for the auxiliary temperature fuel tables.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;


                    case RamParameterType.Inj_FlexFuel_Fast_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The flex fuel lambda tables keep the marker in first position like the flex
                    // fuel main tables, but end in M_1000 as the other lambda tables do.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:

                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ProNitro tables are spread over three groups. Fuel tables are under
                    // InjTables, the ignition table is under IgnTables, and the stage and cut
                    // tables are under FuncTables. The case label alone does not show which group
                    // a table belongs to.
                    case RamParameterType.Inj_ProN_TableA:

                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:

                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:

                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // This ProNitro ignition table writes into IgnTables, although its
                    // neighbouring ProNitro cases write to InjTables or FuncTables.
                    case RamParameterType.Ign_ProN_Tbl:

                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The stage time table and the injection and ignition off tables end in M_100,
                    // an ending used here only by ProNitro tables and the auxiliary pump table.
                    case RamParameterType.ProN_Stages_Time_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The stage RPM table passes M_1 in all three positions, as the LED bar tables
                    // and the idle post-start RPM table do.
                    case RamParameterType.ProN_Stages_RPM_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // Decoded the same way as the injection fast adjusts, one short times 0.1, so
                    // a raw -20 stores -2.0. It writes to IgnTables rather than InjTables.
                    case RamParameterType.IgnFastAdjust:

                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // The legacy ignition tables end in M_10. The middle argument follows the key
                    // in the name: M_1 for RPM, M_1000 for MAP, M_10 for TPS.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:

                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:

                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:

                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The current ignition main and auxiliary tables reuse the legacy triples.
                    // Only the target objects differ, so legacy and current ignition data stay
                    // separate.
                    case RamParameterType.Ign_Main_MAP_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ignition temperature corrections take the same triple as their fuel
                    // counterparts, M_1, M_10, M_10.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_CylinderTrim_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The dwell table ends in M_1000 with M_100 in the middle, the same triple as
                    // the injector dead time tables.
                    case RamParameterType.Ign_Dwell_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The rotary time split tables reuse the ignition MAP and TPS triples exactly.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Ign_Dwell_Map_Volt_Table is the only dwell table with M_1000 first. Its RPM
                    // counterpart below passes M_1 first, with the same M_100 and M_1000 after.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The energy table ends in M_1, unlike the other ignition tables, which end in
                    // M_10 or M_1000.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The case label says Ign_Startup_Table but the target is
                    // Ign_Startup_Temp_Table; the names differ, and the mapping here is the only
                    // link between them.
                    case RamParameterType.Ign_Startup_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ignition flex fuel tables copy the fuel flex fuel triples, with the
                    // marker first: M_1000 for MAP and M_10 for TPS.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;


                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;


                    // The mechanical fuel stages table writes into IgnTables with the triple M_1,
                    // M_1, M_10.
                    case RamParameterType.Ign_MechFuel_Stages_Table:

                        EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The time-keyed function tables carry M_100 in the middle. The last argument
                    // is M_1 for the rev limiter and M_10 for the retard and enrichment tables
                    // that follow.
                    case RamParameterType.Time_Based_RevLimiter_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Time_TimingRetard_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Time_Enrichment_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The nitro and boost control tables keyed by RPM or speed pass M_1, M_1,
                    // M_10. The time-keyed ones switch the middle argument to M_100.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_RPM_Ctrl_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The two-step spool table uses the MAP triple M_1, M_1000, M_10, the same as
                    // the ignition MAP tables.
                    case RamParameterType.Two_Step_Spool_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_TimingRetard_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ETC slew and reference tables and both idle target position tables share
                    // M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_Target_Pos_ETC_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The idle post-start position table passes M_1 in the middle rather than
                    // M_10, although it sits among the idle position tables.
                    case RamParameterType.Idle_PostStart_Pos_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The idle target RPM table ends in M_1 with M_10 in the middle. The
                    // post-start RPM table below uses M_1 throughout.
                    case RamParameterType.Idle_Target_RPM_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:

                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The gear retard and gear enrich tables both pass M_1, M_1, M_10, though they
                    // are not adjacent in the switch.
                    case RamParameterType.Gear_Retard_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The crankshaft tables pass M_100 in the middle. The value table ends in M_10
                    // and the RPM table ends in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The driveshaft tables come in Sup and Inf pairs with identical triples. The
                    // case label and target must agree on Sup or Inf, since the arguments cannot
                    // tell them apart.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Gear enrich sits among the driveshaft cases. Case order is irrelevant to
                    // matching, so it can be moved without effect.
                    case RamParameterType.Gear_Enrich_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The gear change enrichment table uses the time-keyed triple M_1, M_100,
                    // M_10.
                    case RamParameterType.Gear_Change_Enrichment_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:

                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The cut tables for crankshaft and driveshaft rev and speed limits all use
                    // M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:

                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:

                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Wstgt_Target_Time_Table ends in M_1000 with M_100 in the middle, a triple
                    // shared by its six per-gear copies below.
                    case RamParameterType.Wstgt_Target_Time_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Wstgt_DeadTime_Table is the only case here whose triple is M_100, M_1000,
                    // M_100.
                    case RamParameterType.Wstgt_DeadTime_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The generic PWM output MAP table takes the MAP triple M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:

                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Six per-gear time tables copy the triple of Wstgt_Target_Time_Table. The
                    // gear number in the case label must match the one in the target name, since
                    // nothing else checks it.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The wheelie tables start with M_10 and pass M_100 in the middle. The retard
                    // tables end in M_10 and the cut tables end in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The six per-gear RPM tables copy the triple of Wstgt_Target_RPM_Table, M_1,
                    // M_1, M_1000. As with the time tables, the gear number is paired by hand.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:

                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The hard cut RPM table passes M_10 in the middle and M_1 last.
                    case RamParameterType.HardCut_RPM_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The auxiliary pump pulse table ends in M_100 with M_10 in the middle.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The line lock PWM table shares M_1, M_10, M_10 with the ETC and PWM nitro
                    // tables.
                    case RamParameterType.LineLock_PWM_Table:

                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The max throttle position limit and gear change retard tables use M_1,
                    // M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:

                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Gear_Change_Retard_Table:

                        EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The duty table keyed by engine temperature uses M_1, M_10, M_10, like the
                    // other temperature-keyed tables here.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:

                        EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The six traction control TPS-time tables share M_10, M_100, M_10. The number
                    // in each case label selects the target with the same number.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The traction control RPM tables switch the middle argument to M_1 and
                    // otherwise keep the TPS-time triple.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The speed variants use the same triple as the RPM variants, M_10, M_1, M_10.
                    // Only the target differs.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:

                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The flex fuel wastegate and alert tables end in M_1000. The generic PWM flex
                    // fuel table between them ends in M_10.
                    case RamParameterType.FlexFuel_WsgtControl_Table:

                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.FlexFuel_GenPWM_Table:

                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:

                        EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The LED configuration block is decoded as a whole by its own helper, as the
                    // other configuration blocks are.
                    case RamParameterType.LedsConfig:

                        LedsConfigSetData(buffer);

                        break;

                    // Both LED bar tables pass M_1 in every position.
                    case RamParameterType.LedBar_Color_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:

                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The security configuration is handed whole to SecurityConfigSetData; no
                    // decoding is done in this method.
                    case RamParameterType.SecurityConfig:

                        SecurityConfigSetData(buffer);
                        break;
                    // FTManager_DataloggerSettings has its own helper, separate from the
                    // DataloggerSetData used for LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings:
                        
                        DataloggerFTManagerSettingsSetData(buffer);

                        break;
                    // An id with no case is ignored here without an error. A missing case
                    // therefore shows up only as data that never reaches Ajuste.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The wrapper names the parameter through the enum's ToString, for example
                // "SetData error in Inj_Fase". For a value with no enum name, ToString gives the
                // number. The original exception is kept as InnerException, so its type, message
                // and stack trace remain reachable.
                Exception _ex = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // Callers receive a plain Exception rather than the original type. Code that needs
                // the specific failure must inspect InnerException.
                throw _ex;
            }
        }
    }
}
