/*
 * Routes one raw byte block, identified by a RamParameterType, into the part of the shared Ajuste
 * adjustment model that owns it. SetData switches on the parameter and sends each kind of block
 * one of four ways. Configuration blocks go to dedicated parser methods, and the output block is
 * cut into 32 equal slices fed one by one to OutSensorSetData. Each input-sensor block goes whole
 * to InSensorSetData, three fast-adjust values are scaled and stored directly, and the rest go to
 * EcuTableSetData with a target table and three ValueTypeEnum arguments. Nothing is returned:
 * results live in Ajuste, and a failure in any branch is rethrown wrapped with the parameter name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Processa os dados infomados para a classe correspondente
        /// </summary>
        /// <param name="ramParameter">Parametro</param>
        /// <param name="buffer">Dados</param>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // One try block covers the whole switch, so an exception from any parser, from buffer
            // slicing or from ToShort reaches the single catch below and comes out tagged with the
            // parameter that was being processed.
            try
            {
                // The switch has no default label, even though the region is named default. A
                // RamParameterType that is not listed passes through without touching Ajuste and
                // without an exception. A newly added parameter therefore needs its own case here,
                // or its data is silently dropped.
                switch (ramParameter)
                {
                    #region default        
                    // The caller's enum value alone picks the layout: EngineConfig and
                    // EngineConfig_v2 go to different parsers, and nothing here inspects the
                    // buffer to tell the two apart. The whole buffer is passed on, with no length
                    // check at this level.
                    case RamParameterType.EngineConfig:
                        ConfigSetData(buffer);
                        break;
                    // Config_V2_SetData gets the same unsliced buffer. Sending EngineConfig data
                    // under this enum value, or the reverse, hands bytes to a parser built for the
                    // other layout.
                    case RamParameterType.EngineConfig_v2:
                        Config_V2_SetData(buffer);
                        break;

                    // Out sensors
                    case RamParameterType.OutputConfig:
                        // This local starts at 0, so the first slice begins at the start of the
                        // buffer. Because it is declared inside a switch section, C# scopes it to
                        // the whole switch block, so no other case can declare a variable with the
                        // same name.
                        int bBackIndex = 0;
                        // The index is passed by ref to every slice call with the same
                        // SENSOR_OUT_SIZE, so the next slice starts wherever SubArrayFromRefIdx
                        // leaves the index. That makes the order of these calls the layout of the
                        // block. IOSensors.InOutSensors here is the namespace alias from the using
                        // list, while Ajuste.IOSensors is the model member that receives the data.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Every call pairs an Ajuste.IOSensors property with a string that repeats
                        // its name. Keep the two in step when copying a line, because a pasted
                        // call that keeps the old string but points at a new property, or the
                        // reverse, would still compile.
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // With slots taken in call order, Config_A4 receives the fourth slice. If
                        // each call advances the index by one slot of SENSOR_OUT_SIZE bytes, that
                        // slice starts at 3 × SENSOR_OUT_SIZE.
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A8 closes the first run of A outputs as the eighth slice. The
                        // next calls switch to the B group instead of going on to A9.
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // The B group starts at the ninth slice, index 8. Adding, removing or
                        // moving any line above this one shifts every slice from here on onto a
                        // different property.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B8 is the sixteenth slice, which ends the B run. At one slot per
                        // call, the first 16 × SENSOR_OUT_SIZE bytes of the buffer are used by
                        // this point.
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C1 is the seventeenth slice. Only C1 to C4 follow before the
                        // order returns to the A group, so the C outputs are split into two runs
                        // within the block.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A9 is the twenty-first slice and comes after Config_C4, not after
                        // Config_A8. Sorting these lines by name would feed A9 to A16 the bytes
                        // meant for B1 to B8, so keep this sequence exactly as it is.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A16 is the twenty-eighth slice. It ends the second A run, which
                        // covers slices 21 to 28.
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C5 is the twenty-ninth slice, the start of the second C run. C5
                        // to C8 fill the last four slots.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C8 is the thirty-second and last slice, so this case reads 32 ×
                        // SENSOR_OUT_SIZE bytes at most. Any bytes beyond that are never read
                        // here. If the buffer is too short, the result depends on
                        // SubArrayFromRefIdx; if it throws, the outputs already filled above keep
                        // their new values.
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref bBackIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // The break leaves the switch once all 32 slots are processed. Nothing
                        // re-checks the final index against the buffer length.
                        break;

                    // In sensors
                    case RamParameterType.Sensor1Config:
                        // Unlike the output block, each input sensor arrives as its own parameter.
                        // The whole buffer goes to InSensorSetData without slicing, and the 20
                        // cases differ only in the target property and the matching name string.
                        InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;
                    case RamParameterType.Sensor2Config:
                        // Sensor2Config follows the same pattern as the other input cases:
                        // property Config_In_2, name "Config_In_2", whole buffer.
                        InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer); ;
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
                    case RamParameterType.Sensor10Config:
                        // Sensor10Config maps to Config_In_10. The number in the enum name, the
                        // property and the string must all agree, because nothing checks that they
                        // do.
                        InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;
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
                    case RamParameterType.Sensor20Config:
                        // Sensor20Config is the last input case. A further input needs a new enum
                        // value, a new Config_In property and a new case; without the case, its
                        // buffer is dropped silently by the missing default.
                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;

                    // The interface block goes whole to InterfaceSetData. Any parsing or length
                    // handling lives in that method.
                    case RamParameterType.InterfaceConfig:
                        InterfaceSetData(buffer);
                        break;
                    // The three secondary dashboard blocks each have their own parser method
                    // rather than one method taking an index, so a change to the shared layout has
                    // to be made in all three.
                    case RamParameterType.Dashboard_Secondary_1:
                        DashSecondary_1_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        DashSecondary_2_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        DashSecondary_3_SetData(buffer);
                        break;
                    // CanSettingsSetData gets the whole buffer for the CAN settings parameter.
                    case RamParameterType.CanSettings:
                        CanSettingsSetData(buffer);
                        break;
                    // SensorsSettings goes to SensorsSettingsSetData, which is separate from the
                    // per-sensor Config_In blocks handled above.
                    case RamParameterType.SensorsSettings:
                        SensorsSettingsSetData(buffer);
                        break;
                    // LogConfig is parsed by DataloggerSetData. The FTManager_DataloggerSettings
                    // parameter near the end of the switch uses a different method, so the two
                    // datalogger blocks are not interchangeable.
                    case RamParameterType.LogConfig:
                        DataloggerSetData(buffer);
                        break;
                    // The three fast-adjust parameters are the only cases that compute and store a
                    // value inline instead of calling a helper.
                    case RamParameterType.InjFastAdjustA:
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;
                    case RamParameterType.InjFastAdjustB:
                        // Bank B uses the same 0.1 scale as bank A, so the two fast-adjust fields
                        // stay in the same unit. Changing the factor in one line but not the other
                        // would make them disagree.
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;
                    // Every EcuTableSetData call has the same shape. It takes the target table
                    // from Ajuste, the ramParameter that selected this case, the raw buffer and
                    // three ValueTypeEnum arguments, and the argument order is part of the
                    // contract. The legacy MAP tables A and B use M_1, M_1000, M_1000, the same
                    // triple as the current MAP tables further down.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The legacy TPS tables use M_1, M_10, M_1000. This differs from the MAP pair
                    // only in the second argument, and it matches the current TPS tables.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The legacy auxiliary RPM table uses M_1, M_1, M_10, the same triple as the
                    // legacy main ignition RPM table further down.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The current MAP tables A and B keep the legacy triple M_1, M_1000, M_1000,
                    // but they write into Inj_MainMap_A_Table and Inj_MainMap_B_Table instead of
                    // the legacy properties. Which property receives the data depends only on
                    // whether the caller sends the legacy or the current enum value.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The current TPS pair repeats the legacy TPS triple M_1, M_10, M_1000. If the
                    // triple changes for one bank, change it for the other as well, or A and B
                    // will decode the same bytes differently.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The TPS idle table uses M_1, M_1, M_1000. Its last argument matches the main
                    // tables, while its second argument is M_1 rather than M_10.
                    case RamParameterType.Inj_TPSIdle_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The auxiliary MAP table takes M_1, M_1000, M_10. It shares the second
                    // argument with the main MAP tables but ends in M_10 instead of M_1000.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The auxiliary TPS, engine-temperature and air-temperature tables all use
                    // M_1, M_10, M_10. The ignition tables with the same roles further down use
                    // the same triple.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // This table ends in M_1, one of the few injection tables whose last argument
                    // is not M_10 or M_1000. The target property keeps its own spelling,
                    // Inj_FirtPulse_Table.
                    case RamParameterType.Inj_FirstPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The engine-start table uses M_1, M_10, M_10, the same triple as the
                    // auxiliary temperature tables just above.
                    case RamParameterType.Inj_EngineStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The post-start enrichment table starts with M_10 (M_10, M_1, M_10), unlike
                    // the M_1 that starts most tables nearby. Copying a neighbouring line as a
                    // template here would change how its data is decoded.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The two cylinder-trim tables differ only in the first argument: the RPM
                    // table starts with M_1 and the MAP table with M_1000. Both continue with M_1,
                    // M_10.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The fast and decay injection pulse tables share M_10, M_1, M_1000, so the
                    // two tables stay decoded the same way.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Dead-time tables A and B use M_1, M_100, M_1000, the same triple as the
                    // lambda time table and the ignition dwell table.
                    case RamParameterType.Inj_DeadTime_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Inj_Fase uses M_1, M_1, M_10, the same triple as the cylinder-trim RPM
                    // table.
                    case RamParameterType.Inj_Fase:
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The lambda MAP and TPS tables reuse the main fuel tables' triples: M_1,
                    // M_1000, M_1000 for MAP and M_1, M_10, M_1000 for TPS.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The closed-loop MAP tables A and B use M_1, M_1000, M_10, and the
                    // closed-loop TPS tables A and B use M_1, M_10, M_10. Each A/B pair must keep
                    // identical arguments.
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
                    // The lambda limit tables follow the closed-loop pattern: MAP uses M_1,
                    // M_1000, M_10 and TPS uses M_1, M_10, M_10.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The lambda time and RPM-stage tables end in M_1000 but differ in the second
                    // argument, M_100 against M_1.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The time-stage table puts M_100 first (M_100, M_1, M_1000). The time-limits
                    // table below returns to M_1 first and ends in M_10.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The flex-fuel main MAP table starts with M_1000 and the main TPS table with
                    // M_10, and both go on with M_10, M_10. The ignition flex-fuel MAP and TPS
                    // tables further down use the same two triples.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The flex-fuel start-prime and fast tables both use M_1, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The flex-fuel lambda tables end in M_1000 like the other lambda tables, but
                    // start with M_1000 for MAP and M_10 for TPS, with M_10 in the middle.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The automatic gearbox tables write to Ajuste.FuncTables, not InjTables, so
                    // the target container changes from case to case. The gear-change table uses
                    // M_1, M_10, M_1, and the line-pressure tables below use M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The accumulator table uses the line-pressure triple M_1, M_10, M_10. The
                    // lockup table that follows ends in M_1, like the gear-change table.
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Lockup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The ProNitro group is split across three containers: injection tables in
                    // InjTables, the ignition table in IgnTables and the stage and cut tables in
                    // FuncTables. Table A uses M_1, M_1, M_1000.
                    case RamParameterType.Inj_ProN_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The ProNitro pressure table uses M_1, M_10, M_10. The cylinder table and the
                    // ignition ProNitro table that follow share M_1, M_1, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_ProN_Tbl:
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The stage-time, injection-off and ignition-off tables share M_1, M_1, M_100.
                    // The stage-RPM table between them uses M_1 for all three arguments.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;
                    // The ignition fast adjust follows the same rule as the injection fast adjusts
                    // above: ToShort, widened to double, times 0.1. A raw 50 gives 5.0 in
                    // Ign_FastAdjust.
                    case RamParameterType.IgnFastAdjust:
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;
                    // The legacy ignition main RPM table uses M_1, M_1, M_10. The legacy auxiliary
                    // MAP and TPS tables below use M_1, M_1000, M_10 and M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The current ignition MAP and TPS tables, main and auxiliary, use the same
                    // triples as their legacy auxiliary counterparts: M_1, M_1000, M_10 for MAP
                    // and M_1, M_10, M_10 for TPS.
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
                    // The ignition engine-temperature and air-temperature tables match the
                    // injection ones, M_1, M_10, M_10.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ignition cylinder-trim table uses M_1, M_1, M_10, the same triple as the
                    // injection cylinder-trim RPM table.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The dwell table uses M_1, M_100, M_1000, the same triple as the injection
                    // dead-time tables.
                    case RamParameterType.Ign_Dwell_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The rotary time-split MAP and TPS tables follow the ignition MAP and TPS
                    // triples: M_1, M_1000, M_10 and M_1, M_10, M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The dwell map-voltage table starts with M_1000, unlike the dwell RPM-voltage
                    // table that follows. Both continue with M_100, M_1000.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The energy table uses M_1, M_1000, M_1. It shares its middle argument with
                    // the MAP tables but ends in M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The startup table targets Ign_Startup_Temp_Table and uses M_1, M_10, M_10.
                    case RamParameterType.Ign_Startup_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The mechanical-fuel stages table uses M_1, M_1, M_10.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The three time-based tables share M_1, M_100 as their first two arguments.
                    // The rev limiter ends in M_1, while timing retard and enrichment end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The nitro RPM and speed control tables use M_1, M_1, M_10, and the nitro
                    // time table uses M_1, M_100, M_10. The boost tables below repeat all three
                    // triples.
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
                    // The two-step spool table uses M_1, M_1000, M_10, the same triple as the
                    // generic PWM MAP control table further down.
                    case RamParameterType.Two_Step_Spool_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The nitro timing retard table uses M_1, M_1, M_10, and the nitro enrichment
                    // MAP and TPS tables use M_1, M_1000, M_10 and M_1, M_10, M_10. The Nitro2
                    // cases later repeat these triples.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The throttle slew and reference tables and both idle target-position tables
                    // use M_1, M_10, M_10.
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
                    // The idle post-start position table uses M_1, M_1, M_10. The idle RPM tables
                    // end in M_1 instead: M_1, M_10, M_1 for the target table and M_1 for every
                    // argument in the post-start table.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Idle_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The gear retard case writes to Func_GearRetard_NEW_Table. The gear enrich
                    // and gear-change cases below also target properties whose names end in NEW.
                    case RamParameterType.Gear_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // In the crank-shaft and drive-shaft groups every table has M_1, M_100 as its
                    // first two arguments. Value tables end in M_10, while RPM, speed, rev-limiter
                    // and cut tables end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The upper and lower drive-shaft value tables are separate cases with
                    // identical arguments. Keep them aligned when changing either one.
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
                    // The gear enrich table uses M_1, M_1, M_10, the same triple as the gear
                    // retard table.
                    case RamParameterType.Gear_Enrich_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The drive-shaft speed tables follow the drive-shaft RPM tables' pattern,
                    // M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The gear-change enrichment table uses M_1, M_100, M_10, like the time-based
                    // enrichment table.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The nitro PWM enrichment and retard tables both use M_1, M_10, M_10, and so
                    // do their Nitro2 counterparts.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The three time-based cut tables for crank shaft, drive shaft and speed
                    // limiter share M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The wastegate target tables end in M_1000. The time table uses M_1, M_100,
                    // M_1000 and the RPM table uses M_1, M_1, M_1000.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The wastegate dead-time table starts with M_100 and uses M_100, M_1000,
                    // M_100. The second wastegate's dead-time table repeats this triple.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The generic PWM output MAP control table uses M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ten per-gear wastegate time tables all use M_1, M_100, M_1000. Each gear
                    // has its own enum value and property, so adding an eleventh gear means adding
                    // a case as well.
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
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The wheelie retard tables start with M_10 and use M_10, M_100, M_10, the
                    // same triple as the traction-control time tables. The wheelie cut tables
                    // below end in M_1 instead.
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
                    // The ten per-gear wastegate RPM tables all use M_1, M_1, M_1000, matching the
                    // general wastegate RPM table.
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
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The hard-cut RPM table uses M_1, M_10, M_1.
                    case RamParameterType.HardCut_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // From here the calls write ValueTypeEnum without the EcuTable prefix. The
                        // using static EcuTable directive brings the nested type into scope, so
                        // these are the same enum values as the prefixed ones above.
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.LineLock_PWM_Table:
                        // The line-lock and the first electro PWM tables use M_1, M_10, M_10. The
                        // maximum throttle and gear-change retard tables use M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Gear_Change_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;
                    // The six traction-control time tables all use M_10, M_100, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    // The traction-control RPM and speed tables, six of each, all use the same
                    // triple, M_10, M_1, M_10, even though they are separate enum values and
                    // properties.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    // The flex-fuel wastegate table and the flex-fuel maximum-pressure alert table
                    // use M_1, M_10, M_1000, while the flex-fuel generic PWM table ends in M_10.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
                        break;
                    // Every Nitro2 table uses the same triple as its first-nitro counterpart: RPM
                    // and speed M_1, M_1, M_10, time M_1, M_100, M_10, retard M_1, M_1, M_10, and
                    // the enrichment and PWM tables as above. Changing one set without the other
                    // makes the two systems decode the same layout differently.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;
                    // The VVTI MAP tables, intake and exhaust, use M_1000, M_1, M_10, and the VVTI
                    // TPS tables use M_10, M_1, M_10. The target properties use the spelling
                    // Exaust.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    // The wastegate speed target table uses M_1, M_1, M_1000, the same triple as
                    // the RPM target tables.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    // Every second-wastegate case mirrors the first wastegate's arguments: RPM and
                    // speed M_1, M_1, M_1000, time M_1, M_100, M_1000 and dead time M_100, M_1000,
                    // M_100.
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100);
                        break;
                    // The ten second-wastegate gear time tables repeat the first wastegate's
                    // per-gear time triple, M_1, M_100, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;
                    // The ten second-wastegate gear RPM tables repeat the first wastegate's
                    // per-gear RPM triple, M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    // The ALS opening table uses M_1, M_1, M_10. The hard-cut gear table uses M_1
                    // for all three arguments.
                    case RamParameterType.ALS_Opening_Table:
                        EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.HardCut_Gear_Table:
                        EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
                        break;
                    // The minimum oil-pressure alert table uses M_1, M_1, M_1000, ending in M_1000
                    // like the other alert table above.
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;
                    // The LED configuration block goes to LedsConfigSetData. The LED bar colour
                    // and RPM tables that follow are handled as ordinary tables with M_1 for every
                    // argument.
                    case RamParameterType.LedsConfig:
                        LedsConfigSetData(buffer);
                        break;
                    case RamParameterType.LedBar_Color_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
                        break;
                    // The security block is passed whole to SecurityConfigSetData, with no
                    // processing at this level.
                    case RamParameterType.SecurityConfig:
                        SecurityConfigSetData(buffer);
                        break;
                    // FTManager_DataloggerSettings goes to DataloggerFTManagerSettingsSetData,
                    // which is separate from the LogConfig parser used earlier.
                    case RamParameterType.FTManager_DataloggerSettings:
                        DataloggerFTManagerSettingsSetData(buffer);
                        break;
                        #endregion
                }

            }
            catch (Exception ex)
            {
                // The message is "SetData error in " plus the enum name from ToString; an
                // undefined numeric value prints as its number. The caught exception becomes
                // InnerException, so its type and stack trace are kept there.
                Exception exceptionToThrow = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // Callers always receive a plain Exception here, so a catch for a specific type
                // thrown by a helper no longer matches directly and has to look at InnerException.
                // Anything already written to Ajuste before the failure stays written, because
                // nothing is rolled back.
                throw exceptionToThrow;
            }
        }

    }
}
