/*
 * Copies one block of bytes received for a RAM parameter into the matching part of the Ajuste
 * adjustment object, choosing the destination from the RamParameterType tag. SetData is a single
 * switch with no state of its own. Whole structures such as engine, interface, CAN, sensor, log,
 * LED and FTManager datalogger settings go to their own SetData helpers. Each of the twenty input
 * sensors gets the whole buffer, and the output block is cut into equal slices handed out in a
 * fixed order. The three fast-adjust values are decoded inline as a signed 16-bit count scaled by
 * 0.1. Each table case goes to EcuTableSetData with its target table, a text name and three
 * ValueTypeEnum arguments.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {

        /// <summary>
        /// Routes buffer to the decoder for ramParameter, and only the target of that one parameter
        /// is touched by the call. Because the switch has no default section, a tag that matches no
        /// case returns without reading the buffer and without any sign that nothing was stored.
        /// Adding a new RamParameterType therefore needs a new case here, or its data is dropped.
        /// Each case pairs a tag with one destination, so two tags that share a destination would
        /// overwrite each other's data.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // Read position inside buffer, used only by the OutputConfig case. It is declared
            // before the switch and set to zero inside that case, so each OutputConfig call starts
            // slicing from the first byte.
            int refIndex;
            // Cases are matched by tag value alone. Their order in the source does not affect
            // which one runs, so cases can be moved or grouped freely.
            switch (ramParameter)
            {
                // The engine configuration block is decoded in one piece by ConfigSetData, which
                // receives the whole buffer unchanged.
                case RamParameterType.EngineConfig:
                    this.ConfigSetData(buffer);
                    break;
                // The output block holds the settings of 32 outputs packed back to back, each
                // SENSOR_OUT_SIZE bytes long. The calls below read them in the order A1–A8, B1–B8,
                // C1–C4, A9–A16, C5–C8, and that order is the layout of the buffer. Swapping two
                // lines would swap the data of two outputs without any error.
                case RamParameterType.OutputConfig:
                    // Restarting at zero makes Config_A1 take the first slice. refIndex is passed
                    // by reference to SubArrayFromRefIdx so that each call can move it past the
                    // slice it took, which lets the next call read the following slice.
                    refIndex = 0;
                    // The text name goes along with the target and its slice, and it is written
                    // out separately rather than taken from the member. When adding or renaming an
                    // output, both must be changed together.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // The B group follows the eight A outputs. With slice size S, Config_B1 is the
                    // ninth call and reads from offset 8·S.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Only four C outputs come here, C1 to C4. The buffer then continues with A9,
                    // so the C group is split around the second A group.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Config_A9 is the 21st call, so its slice starts at offset 20·S. It is not
                    // placed after Config_A8 in the buffer.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // The last four outputs, C5 to C8, take calls 29 to 32. The block is therefore
                    // read up to offset 32·S, and any bytes after that are not read by this case.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Last slice of the output block. refIndex is not used after this, so the next
                    // call starts again at zero.
                    this.OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref refIndex, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    break;
                // Each input sensor has its own tag and its own configuration member. The whole
                // buffer is handed over without slicing, so the buffer for one tag holds exactly
                // one sensor's settings.
                case RamParameterType.Sensor1Config:
                    // The same pattern repeats for Config_In_1 to Config_In_20. The tag number,
                    // the member and the text name must all carry the same index, or a sensor's
                    // data lands on another sensor.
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
                    this.InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                    break;
                // Interface, CAN, sensor-setting and log blocks each have their own decoder, which
                // receives the full buffer.
                case RamParameterType.InterfaceConfig:
                    this.InterfaceSetData(buffer);
                    break;
                // CAN settings are decoded as one block by CanSettingsSetData.
                case RamParameterType.CanSettings:
                    this.CanSettingsSetData(buffer);
                    break;
                // SensorsSettings is a separate tag from the per-sensor Sensor1Config to
                // Sensor20Config cases above, and it goes to its own decoder.
                case RamParameterType.SensorsSettings:
                    this.SensorsSettingsSetData(buffer);
                    break;
                // LogConfig goes to DataloggerSetData. The FTManager_DataloggerSettings tag near
                // the end goes to a different method, DataloggerFTManagerSettingsSetData.
                case RamParameterType.LogConfig:
                    this.DataloggerSetData(buffer);
                    break;
                // Fast adjusts are single values, not tables, so they are decoded here rather than
                // through a helper.
                case RamParameterType.InjFastAdjustA:
                    // The buffer is read as a signed short and scaled by one tenth. A raw 125
                    // gives 12.5, a raw −30 gives −3.0, and the full short range maps to −3276.8
                    // up to 3276.7. Since 0.1 is not exact in binary, a raw 3 yields
                    // 0.30000000000000004 rather than 0.3.
                    Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                    break;
                // Bank B uses the same decoding as bank A and writes its own member.
                case RamParameterType.InjFastAdjustB:
                    Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                    break;
                // Table cases pass the target table, a text name and three ValueTypeEnum arguments
                // to EcuTableSetData. The legacy tables are separate members from the newer ones
                // further down, so each tag only updates its own variant.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    // Main MAP tables use M_1, M_1000, M_1000, the same triple as the newer
                    // Inj_Main_MAP_TableA case. If these arguments are changed for one variant,
                    // the other keeps its own.
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // TPS main tables differ from the MAP ones only in the second argument, which is
                // M_10 here instead of M_1000.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Single legacy auxiliary RPM table, with M_1, M_1, M_10 passed on.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Non-legacy main tables, one per bank. The triples match their legacy
                // counterparts above.
                case RamParameterType.Inj_Main_MAP_TableA:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_MAP_TableB:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableA:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableB:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Unlike the main TPS tables, this idle TPS table passes M_1 rather than M_10 as
                // its second argument. It therefore cannot be copied from the main TPS cases
                // without changing that argument.
                case RamParameterType.Inj_TPSIdle_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Auxiliary correction tables keep the second argument of their axis kind, M_1000
                // for MAP and M_10 for TPS and temperatures, and all end with M_10.
                case RamParameterType.Inj_Aux_MAP_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The text name is passed exactly as the member is spelled, Inj_FirtPulse_Table,
                // because it is written separately from the member reference.
                case RamParameterType.Inj_FirstPulse_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                // Engine-start table, with the triple M_1, M_10, M_10.
                case RamParameterType.Inj_EngineStart_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Post-start enrichment is one of the few tables with M_10 in the first argument
                // rather than M_1.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The two cylinder-trim tables have different layouts. The RPM one passes M_1
                // first and second, while the MAP one below passes M_1000 first and M_1 second.
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Fast-pulse and decay-pulse tables share the triple M_10, M_1, M_1000.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Dead-time tables, one per bank, share the triple M_1, M_100, M_1000.
                case RamParameterType.Inj_DeadTime_TableA:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Injection phase table, with the triple M_1, M_1, M_10.
                case RamParameterType.Inj_Fase:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The text name here is Inj_Map_Lambda_Table, with an extra underscore compared
                // with the member Inj_MapLambda_Table. The two are written independently and do
                // not have to match.
                case RamParameterType.Inj_Map_Lambda_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The lambda time, RPM-stage, time-stage and time-limit tables each pass a
                // different triple. They must be kept apart when editing.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ProNitro injection tables for pulse, pressure and cylinder live on
                // InjTables. The matching ignition and stage tables come next on IgnTables and
                // FuncTables.
                case RamParameterType.Inj_ProN_TableA:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_ProN_Press_Tbl:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // This ProNitro case writes into IgnTables rather than InjTables, with the triple
                // M_1, M_1, M_10.
                case RamParameterType.Ign_ProN_Tbl:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // ProNitro stage and cut-off tables are stored on FuncTables. Stage time,
                // injection off and ignition off pass M_100 as the third argument.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                // The ProNitro stage RPM table passes M_1 for all three arguments.
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                // Single ignition fast-adjust value, decoded with the same short-times-0.1 rule as
                // the injection fast adjusts.
                case RamParameterType.IgnFastAdjust:
                    // For example, a raw −50 becomes −5.0 and a raw 20 becomes 2.0, stored on
                    // IgnTables.
                    Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1d;
                    break;
                // Legacy ignition tables are separate members from the newer main and auxiliary
                // ignition tables below.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Ignition main and auxiliary tables follow the injection pattern for the second
                // argument. They use M_1000 for MAP and M_10 for TPS, with M_10 last.
                case RamParameterType.Ign_Main_MAP_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_MAP_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_CylinderTrim_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The dwell table ends with M_1000, while most other ignition tables end with
                // M_10.
                case RamParameterType.Ign_Dwell_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The rotary time-split MAP and TPS tables reuse the triples of the matching
                // ignition MAP and TPS tables.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The two dwell-by-voltage tables differ only in the first argument, M_1000 for
                // the MAP one and M_1 for the RPM one.
                case RamParameterType.Ign_Dwell_Map_Volt_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Time-based tables on FuncTables pass M_100 as the second argument, and the third
                // depends on the table.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The nitro and boost control tables come in RPM, speed and time variants. The
                // time variants use M_100 as the second argument and the others use M_1.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The two-step spool table passes M_1000 as the second argument, like the
                // MAP-based tables, even though MAP is not in its tag.
                case RamParameterType.Two_Step_Spool_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ETC slew and reference control tables and the idle target position table
                // share the triple M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_PostStart_Pos_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The idle target RPM table passes M_10 second and M_1 third. The post-start RPM
                // table below passes M_1 for all three.
                case RamParameterType.Idle_Target_RPM_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Gear_Retard_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Crankshaft and driveshaft timed tables all pass M_100 as the second argument.
                // The third is M_10 for retard values and M_1 for RPM, speed and rev-limiter
                // tables.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // The Sup and Inf tables are separate members, and each is written only by its own
                // tag.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // This gear enrichment table sits among the driveshaft cases but uses the
                // gear-retard triple M_1, M_1, M_10.
                case RamParameterType.Gear_Enrich_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Driveshaft speed-based retard and limiter tables use the same triple as the
                // driveshaft RPM ones, M_1, M_100, M_1.
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Gear_Change_Enrichment_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The PWM-based nitro enrichment and retard tables share the triple M_1, M_10,
                // M_10.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Each rev or speed limiter cut table uses M_1, M_100, M_1, matching the timed
                // limiter tables above.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // The members of the wastegate tables have no Func_ prefix, but their text names
                // add one. The name passed on is therefore not the member's name.
                case RamParameterType.Wstgt_Target_Time_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Wstgt_Target_Gear_RPM_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Wstgt_Target_Gear_Time_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The wastegate dead-time table is the only one here with M_100 in both the first
                // and third arguments.
                case RamParameterType.Wstgt_DeadTime_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.Wstgt_Target_RPM_Table:
                    this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The LED configuration block is decoded in one piece by LedsConfigSetData.
                case RamParameterType.LedsConfig:
                    this.LedsConfigSetData(buffer);
                    break;
                // The LED bar colour and RPM tables pass M_1 for all three arguments.
                case RamParameterType.LedBar_Color_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.LedBar_RPM_Tbl:
                    this.EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                // These datalogger settings go to DataloggerFTManagerSettingsSetData, separate
                // from LogConfig, so the two tags update different targets.
                case RamParameterType.FTManager_DataloggerSettings:
                    this.DataloggerFTManagerSettingsSetData(buffer);
                    break;
            }
        }
    }
}
