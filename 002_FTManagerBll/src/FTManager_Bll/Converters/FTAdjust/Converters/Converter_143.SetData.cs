/*
 * Decodes one block of bytes for a single RAM parameter into the matching part of the shared
 * Ajuste adjustment object. SetData switches on the RamParameterType and hands the ByteArray to
 * one of four kinds of handler: a block decoder such as ConfigSetData or InterfaceSetData, the
 * output and input sensor decoders, EcuTableSetData for lookup tables, or a direct scaled
 * assignment for the fast-adjust values. Each case touches only the part of Ajuste that it names,
 * so each parameter can be decoded on its own. Any exception raised while decoding is rethrown
 * wrapped in a new exception that names the parameter.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {
        /// <summary>
        /// Implements the IConverter contract for this converter. ramParameter says which region of
        /// Ajuste the buffer describes, and buffer must be laid out the way that region's decoder
        /// reads it. A RamParameterType value with no case below falls out of the switch, so the
        /// method returns normally and Ajuste is left unchanged.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The try spans every case, so whatever any helper or conversion throws reaches the
            // catch at the bottom and is reported together with the parameter that was being
            // decoded.
            try
            {
                // There is no default branch. A RamParameterType value without a case here is
                // ignored silently, with no error raised, so a new parameter needs its own case
                // before its data is applied.
                switch (ramParameter)
                {
                    // Engine configuration is one block, and the whole buffer goes to
                    // ConfigSetData without any slicing here; that method alone decides how the
                    // bytes map onto the engine settings.
                    case RamParameterType.EngineConfig:
                        ConfigSetData(buffer);
                        break;
                    // The output block holds 32 records back to back, all read with the same
                    // length SENSOR_OUT_SIZE, and this case cuts them out one after another and
                    // decodes each into its own Ajuste output slot.
                    case RamParameterType.OutputConfig:
                        // idx is the read cursor shared by all 32 calls below. It is passed by
                        // ref, so whatever position SubArrayFromRefIdx leaves in it is where the
                        // next slice begins; the order of the calls is therefore the order of the
                        // records in the buffer. idx is used only in this case.
                        int idx = 0;
                        // Config_A1 is the first record, read from offset 0. Each call pairs an
                        // Ajuste output slot with its name string, and OutSensorSetData gets both
                        // along with that record's slice.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A2 is record 2; it starts where Config_A1's slice ended.
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A5 is record 5. The A group runs straight from record 1 to record
                        // 8 before the B group starts.
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A8 is record 8, the last of the first A run; the next A record
                        // does not come until after C4.
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B1 to Config_B8 follow as records 9 to 16, one after another with
                        // no gap.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B5 is record 13.
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B8 is record 16, closing the B group.
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C1 to Config_C4 come next as records 17 to 20; the rest of the C
                        // group comes only at the end of the block.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C4 is record 20. After it the layout goes back to the A group, so
                        // the buffer is not ordered by letter.
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A9 is record 21 and reopens the A group after C4. Moving any line
                        // in this list shifts every later record onto the wrong output, because
                        // the position of a call is what chooses the bytes it gets.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A13 is record 25.
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A16 is record 28, the last A output.
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C5 to Config_C8 close the block as records 29 to 32, after the
                        // second A run.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C8 is record 32 and the last slice taken. Nothing here compares
                        // idx with the length of buffer, so bytes beyond the 32nd record are not
                        // read by this case.
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // If a slice or a decode throws partway through, the outputs already
                        // handled keep what was written to them; nothing is undone before the
                        // exception reaches the catch.
                        break;
                    // Unlike outputs, each input sensor arrives as its own parameter, so the whole
                    // buffer goes unsliced to InSensorSetData with the Ajuste input slot and its
                    // name string.
                    case RamParameterType.Sensor1Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;
                    // Same pattern for every input: the number in the enum value picks the
                    // Config_In slot with the same number and the name string that matches it.
                    case RamParameterType.Sensor2Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;
                    case RamParameterType.Sensor3Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;
                    // Sensor4Config fills Config_In_4.
                    case RamParameterType.Sensor4Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;
                    case RamParameterType.Sensor5Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;
                    // Sensor6Config fills Config_In_6.
                    case RamParameterType.Sensor6Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;
                    case RamParameterType.Sensor7Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;
                    // Sensor8Config fills Config_In_8.
                    case RamParameterType.Sensor8Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;
                    case RamParameterType.Sensor9Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;
                    // Sensor10Config fills Config_In_10.
                    case RamParameterType.Sensor10Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;
                    case RamParameterType.Sensor11Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;
                    case RamParameterType.Sensor12Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        break;
                    // Sensor13Config fills Config_In_13.
                    case RamParameterType.Sensor13Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        break;
                    case RamParameterType.Sensor14Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        break;
                    case RamParameterType.Sensor15Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        break;
                    // Sensor16Config fills Config_In_16.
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
                    // Sensor20Config is the last input case; the cases cover Config_In_1 to
                    // Config_In_20, one parameter each.
                    case RamParameterType.Sensor20Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;
                    // Interface settings are one block decoded by InterfaceSetData from the whole
                    // buffer.
                    case RamParameterType.InterfaceConfig:
                        InterfaceSetData(buffer);
                        break;
                    // Each of the three secondary dashboards has its own decoder method rather
                    // than one method with an index, so each keeps a layout of its own.
                    case RamParameterType.Dashboard_Secondary_1:
                        DashSecondary_1_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        DashSecondary_2_SetData(buffer);
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        DashSecondary_3_SetData(buffer);
                        break;
                    // CAN settings are one block handed whole to CanSettingsSetData.
                    case RamParameterType.CanSettings:
                        CanSettingsSetData(buffer);
                        break;
                    // SensorsSettings is a separate block from the per-input SensorNConfig
                    // parameters above and has its own decoder.
                    case RamParameterType.SensorsSettings:
                        SensorsSettingsSetData(buffer);
                        break;
                    // LogConfig goes to DataloggerSetData; the FTManager_DataloggerSettings
                    // parameter at the end of the switch uses a different method,
                    // DataloggerFTManagerSettingsSetData.
                    case RamParameterType.LogConfig:
                        DataloggerSetData(buffer);
                        break;
                    // Fast-adjust values are stored as a scaled number: the value from ToShort is
                    // turned into a double and multiplied by 0.1, so raw 125 becomes 12.5 and raw
                    // -40 becomes -4.0. Because 0.1 has no exact binary form, some results carry
                    // rounding, as 3 times 0.1 gives 0.30000000000000004.
                    case RamParameterType.InjFastAdjustA:
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                        break;
                    // Bank B uses the same 0.1 scale as bank A, so one raw step is a tenth of a
                    // unit on both.
                    case RamParameterType.InjFastAdjustB:
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                        break;
                    // Tables go through EcuTableSetData with the target table from Ajuste, a name
                    // string, the buffer and three EcuTable.ValueTypeEnum values. The three values
                    // are chosen per table and passed by position, so their order is part of each
                    // table's format; this legacy MAP table uses M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Bank B takes the same three values as bank A, so the two banks are decoded
                    // alike and differ only in the table they fill.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The TPS tables differ from the MAP tables only in the middle value, M_10
                    // here against M_1000 there; the first and last values are the same.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The legacy auxiliary RPM table uses M_1, M_1, M_10, ending in M_10 where the
                    // main legacy tables end in M_1000.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The current MAP table uses exactly the arguments of its legacy twin; only
                    // the Ajuste field and name string differ, so data for one never lands in the
                    // other.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The current TPS tables also repeat their legacy twins' arguments: M_1, M_10,
                    // M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The idle TPS table uses M_1 in both of the first two positions and M_1000
                    // last.
                    case RamParameterType.Inj_TPSIdle_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The auxiliary MAP table keeps the main MAP table's M_1000 in the middle but
                    // ends in M_10 instead of M_1000.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The auxiliary TPS table ends in M_10 as well, where the main TPS tables end
                    // in M_1000.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The engine-temperature and air-temperature tables take the same M_1, M_10,
                    // M_10 arguments.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The first-pulse table ends in M_1, unlike the engine-start table below it,
                    // which ends in M_10.
                    case RamParameterType.Inj_FirstPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Inj_EngineStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The post-start enrichment table is one of five injection tables whose first
                    // value is not M_1; it puts M_10 first and M_1 in the middle.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The RPM trim table uses M_1, M_1, M_10.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The MAP trim table puts M_1000 first and M_1 second, the reverse of where
                    // the M_1000 sits in the main MAP tables, so the position of each value, not
                    // only which values appear, decides the decoding.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The fast and decay pulse tables share M_10, M_1, M_1000, with M_10 in the
                    // first position.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Both dead-time banks use M_100 in the middle position, and bank B repeats
                    // bank A's arguments exactly.
                    case RamParameterType.Inj_DeadTime_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Inj_Fase passes the same literal as its field name and uses M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The name string here is "Inj_Map_Lambda_Table" while the field is
                    // Inj_MapLambda_Table; EcuTableSetData receives the literal, not the field
                    // name.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The TPS lambda table follows the TPS pattern of M_10 in the middle and
                    // M_1000 last.
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The lambda limit tables end in M_10 where the lambda target tables above end
                    // in M_1000.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The lambda time table uses M_100 in the middle.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The time-stage table is the only injection table that starts with M_100.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The time-limits table keeps M_100 in the middle and ends in M_10.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ProNitro injection tables sit in InjTables; the first ends in M_1000
                    // while the pressure and cylinder tables end in M_10.
                    case RamParameterType.Inj_ProN_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ProNitro ignition table is read into IgnTables although its case sits
                    // among the injection and function ProNitro cases.
                    case RamParameterType.Ign_ProN_Tbl:
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ProNitro stage and cut-off tables live in FuncTables; the time,
                    // injection-off and ignition-off tables end in M_100, while the RPM stage
                    // table uses M_1 in all three places.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    // The ignition fast adjust uses the same 0.1 scale as the injection values:
                    // raw -25 becomes -2.5.
                    case RamParameterType.IgnFastAdjust:
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                        break;
                    // Every ignition table from here to the startup table ends in M_10, except the
                    // three dwell tables, which end in M_1000, and the energy table, which ends in
                    // M_1.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The legacy auxiliary MAP table uses M_1000 in the middle, like the MAP-based
                    // injection tables.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The current main MAP ignition table matches the legacy auxiliary MAP table's
                    // arguments.
                    case RamParameterType.Ign_Main_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The TPS-based ignition tables put M_10 in the middle.
                    case RamParameterType.Ign_Main_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The engine-temperature and air-temperature ignition tables share the
                    // arguments of their injection counterparts.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The cylinder trim table uses M_1, M_1, M_10.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The dwell table ends in M_1000 and has M_100 in the middle.
                    case RamParameterType.Ign_Dwell_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The rotary split tables mirror the main MAP and TPS patterns: M_1000 or M_10
                    // in the middle, M_10 last.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The voltage-based dwell tables end in M_1000 like the main dwell table; the
                    // MAP one also starts with M_1000.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The energy table is the only ignition table ending in M_1, with M_1000 in
                    // the middle.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The enum value Ign_Startup_Table fills the field and name
                    // Ign_Startup_Temp_Table.
                    case RamParameterType.Ign_Startup_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The time-based function tables have M_100 in the middle position; the rev
                    // limiter ends in M_1, the retard and enrichment tables in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The nitro and boost control tables come in RPM, speed and time forms; the
                    // RPM and speed forms use M_1, M_1, M_10, and the time form moves M_100 into
                    // the middle.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The two-step spool table uses the MAP-style M_1000 in the middle.
                    case RamParameterType.Two_Step_Spool_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The nitro enrichment tables follow the MAP and TPS patterns: M_1000 or M_10
                    // in the middle, M_10 last.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The electronic throttle slew and reference tables take the same M_1, M_10,
                    // M_10 arguments.
                    case RamParameterType.ETC_Slew_Control_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.ETC_Ref_Control_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The idle target position table has M_10 in the middle, the post-start
                    // position table M_1.
                    case RamParameterType.Idle_Target_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The idle target RPM table ends in M_1 with M_10 in the middle; the
                    // post-start RPM table uses M_1 in all three places.
                    case RamParameterType.Idle_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The gear retard table uses M_1, M_1, M_10, the same as the gear enrichment
                    // table further down.
                    case RamParameterType.Gear_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The crankshaft time tables have M_100 in the middle; the retard value ends
                    // in M_10 and the RPM table ends in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The drive-shaft tables come in Sup and Inf pairs with identical arguments:
                    // value tables end in M_10, RPM and speed tables in M_1.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The drive-shaft RPM rev limiter table uses M_1, M_100, M_1, matching the
                    // drive-shaft RPM retard tables.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Gear_Enrich_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The drive-shaft speed retard pair uses the same arguments as the RPM pair
                    // above it.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The gear-change enrichment table uses M_100 in the middle, unlike the gear
                    // enrichment table, which uses M_1.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The three time-based cut tables all use M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // For the wastegate tables the name string carries a "Func_" prefix that the
                    // Ajuste field name lacks; the literal is what EcuTableSetData receives.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The wastegate dead-time table is the only function table starting with
                    // M_100, and it uses M_1000 in the middle.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    // The wastegate target RPM table ends in M_1000 with M_1 in the first two
                    // places.
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The generic PWM output table follows the MAP pattern of M_1000 in the middle
                    // and M_10 last.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The six per-gear wastegate time tables share M_1, M_100, M_1000; only the
                    // gear number in the field and name changes.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Gear 4's time table repeats the arguments of gears 1 to 3.
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The four wheelie tables are the only function tables starting with M_10; the
                    // retard tables end in M_10 and the cut tables in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The six per-gear wastegate RPM tables share M_1, M_1, M_1000, matching the
                    // single wastegate target RPM table.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Gear 4's RPM table repeats the arguments of gears 1 to 3.
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The hard-cut RPM table ends in M_1 with M_10 in the middle.
                    case RamParameterType.HardCut_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The auxiliary pump pulse table is the only function table ending in M_100
                    // whose middle value is M_10.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    // The line-lock PWM table uses M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The maximum throttle position table has M_100 in the middle and ends in
                    // M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // LED configuration is one block for LedsConfigSetData, separate from the two
                    // LED bar tables that follow.
                    case RamParameterType.LedsConfig:
                        LedsConfigSetData(buffer);
                        break;
                    // Both LED bar tables use M_1 in all three positions.
                    case RamParameterType.LedBar_Color_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // Security configuration is one block handed whole to SecurityConfigSetData.
                    case RamParameterType.SecurityConfig:
                        SecurityConfigSetData(buffer);
                        break;
                    // This last case goes to a datalogger decoder distinct from the one used for
                    // LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings:
                        DataloggerFTManagerSettingsSetData(buffer);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The new exception's message names the enum value, as in "SetData error in
                // CanSettings", and keeps the caught exception as InnerException, so its type,
                // message and stack trace stay reachable.
                Exception exc = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // Callers see only System.Exception from this method, never the specific type
                // thrown inside; code that needs the cause must read InnerException.
                throw exc;
            }
        }
    }
}
