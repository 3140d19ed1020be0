/*
 * Routes one block of bytes received for a RAM parameter of the adjust module into the matching
 * part of the shared Ajuste object. SetData switches on the parameter kind and sends each kind
 * down one of five paths. Configuration blocks go to dedicated helper methods. The output
 * configuration is cut into 32 consecutive slices, and each of the twenty input-sensor kinds
 * passes its whole buffer to InSensorSetData. Three fast-adjust values are decoded inline as a
 * short scaled by 0.1, and every table kind goes through EcuTableSetData with its target table,
 * the parameter and three ValueTypeEnum values. One call handles one parameter kind, and any
 * exception raised while decoding is rethrown wrapped with that kind's name.
 */
using System;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using RamParameterType = FTManager_Bll.FTAdjust.Adjust.RamParameterType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor para o DFW 1.46.
    /// Data: 05/05/2022.
    /// SPT: 3.6.18.0.
    /// BSP FT600: v2.2.0
    /// FWI FT600: v2.2.1
    /// BSP FT450: v2.2.0
    /// FWI FT450: v2.2.1
    /// BSP FT150: v2.3.1
    /// FWI FT150: v2.3.1
    /// Conversor tornou-se obsoleto por inclusão do DC Sensor (revisão hardware V1.5).
    /// Única diferença: diferença de tamanho no buffer de configuração de sensores DC.
    /// </summary>
    public partial class Converter_146 : IConverter
    {
        #region Interface Methods

        /// <summary>
        /// Escreve os parâmetros da RAM do módulo de ajuste.
        /// </summary>
        /// <param name="ramParameter">Parâmetro.</param>
        /// <param name="buffer">Dados recebidos.</param>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // Every case runs inside this try, so an exception thrown by any helper or table
            // decoder leaves SetData as a single wrapped exception. Its message names the
            // parameter being written, and the original exception stays reachable as
            // InnerException.
            try
            {
                // The switch has no default branch. A RamParameterType value not listed below
                // matches no case, the method returns normally and nothing in Ajuste changes. Each
                // case ends in break, so exactly one handler runs per call. A new parameter kind
                // needs its own case here, or its received bytes are ignored.
                switch (ramParameter)
                {
                    //CONFIGURAÇÕES
                    case RamParameterType.EngineConfig: { ConfigSetData(buffer); } break;
                    // The output block is one contiguous buffer holding 32 output configurations
                    // back to back, each InOutSensors.SENSOR_OUT_SIZE bytes long, so this case
                    // consumes 32 * SENSOR_OUT_SIZE bytes in total. The string passed with each
                    // target is the label given to OutSensorSetData for that output.
                    case RamParameterType.OutputConfig:
                        {
                            // bufferIdx must start at 0 and is shared by all 32 calls. It is
                            // passed by ref so SubArrayFromRefIdx can move it past each slice,
                            // letting every call start where the previous one ended. Worked
                            // example: with a slice size of N, the first call reads bytes 0 to
                            // N-1, the second reads N to 2N-1, and the k-th starts at (k-1)*N.
                            int bufferIdx = 0;
                            // The statement order is the byte order of the block. Swapping two
                            // lines would hand each output the other's bytes without raising any
                            // error, because all slices have the same length.
                            OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            // Config_A8 is the eighth slice, starting at 7*SENSOR_OUT_SIZE. The A
                            // outputs do not continue to A9 here; the B group follows directly.
                            OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            // The eight B outputs take slices 9 to 16, with Config_B1 starting at
                            // 8*SENSOR_OUT_SIZE.
                            OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            // C1 to C4 take slices 17 to 20. The remaining C outputs come only
                            // after A9 to A16.
                            OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            // Config_A9 is the 21st slice, starting at 20*SENSOR_OUT_SIZE, not the
                            // 9th, because the block lists A9 to A16 after C4. Moving these eight
                            // calls up to follow A8 would put twenty outputs (B1 to C4 and A9 to
                            // A16) onto other bytes.
                            OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            // Config_A16 is slice 28 and ends at byte 28*SENSOR_OUT_SIZE - 1.
                            OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            // C5 to C8 close the block as slices 29 to 32, so Config_C8 ends at
                            // byte 32*SENSOR_OUT_SIZE - 1. No call in this case reads any byte
                            // beyond that.
                            OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref bufferIdx, InOutSensors.SENSOR_OUT_SIZE));
                        }
                        // bufferIdx is local to this case block, so the slicing position does not
                        // carry over into any later SetData call.
                        break;
                    // Each input sensor arrives as its own parameter kind, so the buffer holds one
                    // sensor's configuration and is passed whole, without slicing. Sensor1Config
                    // maps to Config_In_1 and so on up to 20, each with the matching name string
                    // as its label.
                    case RamParameterType.Sensor1Config: { InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer); } break;
                    case RamParameterType.Sensor2Config: { InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer); } break;
                    case RamParameterType.Sensor3Config: { InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer); } break;
                    case RamParameterType.Sensor4Config: { InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer); } break;
                    case RamParameterType.Sensor5Config: { InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer); } break;
                    case RamParameterType.Sensor6Config: { InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer); } break;
                    case RamParameterType.Sensor7Config: { InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer); } break;
                    case RamParameterType.Sensor8Config: { InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer); } break;
                    case RamParameterType.Sensor9Config: { InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer); } break;
                    // The one-to-one mapping continues past nine: Sensor10Config writes
                    // Config_In_10 with label "Config_In_10". The case, the target and the label
                    // must agree on every line.
                    case RamParameterType.Sensor10Config: { InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer); } break;
                    case RamParameterType.Sensor11Config: { InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer); } break;
                    case RamParameterType.Sensor12Config: { InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer); } break;
                    case RamParameterType.Sensor13Config: { InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer); } break;
                    case RamParameterType.Sensor14Config: { InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer); } break;
                    case RamParameterType.Sensor15Config: { InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer); } break;
                    case RamParameterType.Sensor16Config: { InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer); } break;
                    case RamParameterType.Sensor17Config: { InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer); } break;
                    case RamParameterType.Sensor18Config: { InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer); } break;
                    case RamParameterType.Sensor19Config: { InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer); } break;
                    // Sensor20Config is the last input kind handled. Ajuste.IOSensors is written
                    // here for Config_In_1 to Config_In_20, twenty inputs against the 32 outputs
                    // above.
                    case RamParameterType.Sensor20Config: { InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer); } break;

                    // Each remaining configuration kind has a dedicated helper that receives the
                    // full buffer and handles its own layout. SetData does no slicing or scaling
                    // for these kinds.
                    case RamParameterType.InterfaceConfig: { InterfaceSetData(buffer); } break;
                    // The three secondary dashboard kinds use three separate helpers rather than
                    // one helper taking an index, so each of the three can be decoded with its own
                    // layout.
                    case RamParameterType.Dashboard_Secondary_1: { DashSecondary_1_SetData(buffer); } break;
                    case RamParameterType.Dashboard_Secondary_2: { DashSecondary_2_SetData(buffer); } break;
                    case RamParameterType.Dashboard_Secondary_3: { DashSecondary_3_SetData(buffer); } break;
                    case RamParameterType.CanSettings: { CanSettingsSetData(buffer); } break;
                    // SensorsSettings is distinct from the twenty per-sensor kinds above. It goes
                    // to SensorsSettingsSetData with the whole buffer, not to InSensorSetData.
                    case RamParameterType.SensorsSettings: { SensorsSettingsSetData(buffer); } break;
                    // LogConfig goes to DataloggerSetData, while the FTManager_DataloggerSettings
                    // kind near the end of the switch goes to DataloggerFTManagerSettingsSetData.
                    // The two blocks are decoded by different helpers.
                    case RamParameterType.LogConfig: { DataloggerSetData(buffer); } break;

                    //TABELAS DE FAST ADJUST DE INJEÇÃO
                    case RamParameterType.InjFastAdjustA: { Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1; } break;
                    // The fast-adjust kinds carry a single value rather than a table. The buffer
                    // is read with ToShort, converted to double and multiplied by 0.1, which keeps
                    // one decimal place. Worked example: a raw 125 becomes 12.5 and a raw 40
                    // becomes 4.0. The A and B injection values use this same scale, as does
                    // IgnFastAdjust further down.
                    case RamParameterType.InjFastAdjustB: { Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1; } break;


                    // Every table kind follows one pattern. The target table from Ajuste, the
                    // parameter itself and three EcuTable.ValueTypeEnum values go to
                    // EcuTableSetData, which fills the table from the buffer. The three enum
                    // values are chosen per table and, apart from the target, are the only thing
                    // that differs between these lines. Copying a line for a new table without
                    // checking them gives the new table another table's values.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The legacy B MAP table uses exactly the same three values as the A table, so
                    // both are decoded alike as long as the two lines stay equal.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The TPS tables differ from the MAP tables only in the second value, M_10
                    // instead of M_1000. The first and third values stay M_1 and M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The legacy auxiliary RPM table ends in M_10, unlike the four legacy main
                    // tables above it, which end in M_1000.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy: { EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;

                    // The current main tables are separate targets from the _Legacy ones above,
                    // and each set is written by its own parameter kinds. Each non-legacy line
                    // repeats the values of its legacy counterpart: M_1, M_1000, M_1000 for MAP
                    // and M_1, M_10, M_1000 for TPS.
                    case RamParameterType.Inj_Main_MAP_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_Main_MAP_TableB: { EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_Main_TPS_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_Main_TPS_TableB: { EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The TPS idle table is the only one in this group with M_1 in both the first
                    // and second positions.
                    case RamParameterType.Inj_TPSIdle_Table: { EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;

                    // The auxiliary injection tables share M_10 as their third value. Only the MAP
                    // variant uses M_1000 in second position; the TPS, engine-temperature and
                    // air-temperature variants use M_10.
                    case RamParameterType.Inj_Aux_MAP_Table: { EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Inj_Aux_TPS_Table: { EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table: { EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Inj_Aux_AirTemp_Table: { EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    // The first-pulse table ends in M_1, unlike the engine-start table on the next
                    // line, which ends in M_10.
                    case RamParameterType.Inj_FirstPulse_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.Inj_EngineStart_Table: { EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    // Here the first value is M_10 rather than M_1. Only a few tables in this
                    // switch do not lead with M_1: this one, plus the cylinder-trim MAP, fast and
                    // decay pulse, lambda time-stage, dwell MAP-voltage, wastegate dead-time,
                    // wheelie and traction-control tables.
                    case RamParameterType.Inj_Enrich_PostStart_Table: { EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Inj_CylinderTrim_RPM_Table: { EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    // The cylinder-trim MAP table leads with M_1000, while the RPM variant on the
                    // previous line leads with M_1. Both end in M_10.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table: { EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    // The fast and decay pulse tables share the values M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table: { EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_DecayInjectPulse_Table: { EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The dead-time tables are the first in this switch to use M_100, in second
                    // position. The A and B tables use matching values.
                    case RamParameterType.Inj_DeadTime_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_DeadTime_TableB: { EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    // Inj_Fase uses the same three values as the cylinder-trim RPM table: M_1,
                    // M_1, M_10.
                    case RamParameterType.Inj_Fase: { EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;

                    // The lambda target tables follow the main injection tables: MAP has M_1000 in
                    // second position and TPS has M_10, and both end in M_1000.
                    case RamParameterType.Inj_Map_Lambda_Table: { EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_Tps_Lambda_Table: { EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); } break;

                    // The lambda limit tables keep those second values but end in M_10 instead of
                    // M_1000.
                    case RamParameterType.Inj_LambdaLimitsMap_Table: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    // Of the four lambda time tables, only the time-stage table puts M_100 first.
                    // The time and time-limits tables have it second, and the RPM-stage table has
                    // no M_100 at all.
                    case RamParameterType.Inj_Lambda_Time_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;

                    // These ProN injection tables write into Ajuste.InjTables. The ProN ignition
                    // table below writes into IgnTables, and the stage and cut tables write into
                    // FuncTables, so the case name alone does not show which container is written.
                    case RamParameterType.Inj_ProN_TableA: { EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Inj_ProN_Press_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl: { EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;

                    //TABELAS DE FUNÇÃO DE IGNIÇÃO
                    case RamParameterType.Ign_ProN_Tbl: { EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;

                    case RamParameterType.ProN_Stages_Time_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); } break;
                    // The stages RPM table has M_1 in all three positions. Only the idle
                    // post-start RPM table and the two LED bar tables share that combination.
                    case RamParameterType.ProN_Stages_RPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); } break;

                    // ProNitro_Inj_Off_Tbl writes Ajuste.FuncTables, not InjTables, even though
                    // its name contains Inj. The injection and ignition cut tables both use M_1,
                    // M_1, M_100.
                    case RamParameterType.ProNitro_Inj_Off_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); } break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); } break;

                    //TABELAS DE IGNIÇÃO
                    case RamParameterType.IgnFastAdjust: { Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1; } break;

                    // The legacy ignition tables are separate targets from the main and auxiliary
                    // ignition tables below. The legacy auxiliary MAP and TPS lines use the same
                    // values as their non-legacy counterparts in the auxiliary section.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy: { EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    // The main ignition MAP and TPS tables end in M_10, whereas the main injection
                    // tables end in M_1000.
                    case RamParameterType.Ign_Main_MAP_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Ign_Main_TPS_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    //TABELAS DE IGNIÇÃO AVANÇADA
                    case RamParameterType.Ign_Aux_MAP_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Ign_Aux_TPS_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    // The auxiliary ignition temperature tables use M_1, M_10, M_10, the same
                    // values as the auxiliary injection temperature tables.
                    case RamParameterType.Ign_Aux_EngineTemp_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Ign_Aux_AirTemp_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Ign_CylinderTrim_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    // The dwell table has M_100 second and M_1000 third. The two voltage-based
                    // dwell tables keep those two values and vary only the first: M_1000 for the
                    // MAP-voltage table and M_1 for the RPM-voltage table.
                    case RamParameterType.Ign_Dwell_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The rotary time-split MAP and TPS tables repeat the values of the main
                    // ignition MAP and TPS tables.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    case RamParameterType.Ign_Dwell_Map_Volt_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;

                    // The energy table has M_1000 second and ends in M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1); } break;
                    // The Ign_Startup_Table kind writes Ign_Startup_Temp_Table. The target name
                    // differs from the case name.
                    case RamParameterType.Ign_Startup_Table: { EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    //TABELAS DE FUNÇÕES ESPECIAIS
                    case RamParameterType.Time_Based_RevLimiter_Table: { EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    // The time-based function tables share M_100 in the second position. The
                    // rev-limiter table ends in M_1, while the retard and enrichment tables end in
                    // M_10.
                    case RamParameterType.Time_TimingRetard_Table: { EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Time_Enrichment_Table: { EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;

                    //NITRO
                    case RamParameterType.Nitro_RPM_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    // The nitro and boost control tables each come in RPM, speed and time forms.
                    // Only the time form has M_100 second, and all six end in M_10.
                    case RamParameterType.Nitro_Speed_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Nitro_Time_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    //BOOST
                    case RamParameterType.Boost_RPM_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Boost_Speed_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Boost_Time_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    // The two-step spool table uses M_1000 in second position, like the nitro
                    // enrichment MAP table a few lines further on.
                    case RamParameterType.Two_Step_Spool_Table: { EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;

                    case RamParameterType.Nitro_TimingRetard_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    //ETC
                    case RamParameterType.ETC_Slew_Control_Table: { EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    // Both throttle-control tables use M_1, M_10, M_10.
                    case RamParameterType.ETC_Ref_Control_Table: { EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    //IDLE
                    case RamParameterType.Idle_Target_Pos_Table: { EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Idle_PostStart_Pos_Table: { EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    // The idle RPM tables end in M_1, while the idle position tables end in M_10.
                    // Within each pair, the target version has M_10 second and the post-start
                    // version has M_1.
                    case RamParameterType.Idle_Target_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.Idle_PostStart_RPMTable: { EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); } break;

                    case RamParameterType.Gear_Retard_Table: { EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;

                    // The crankshaft and driveshaft time tables all have M_100 second. The
                    // retard-value tables end in M_10, while the RPM, speed, limiter and cut
                    // tables end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    // The Sup and Inf driveshaft tables write separate targets with identical
                    // values. The same Sup/Inf pairing repeats for the RPM and speed tables.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    // Gear_Enrich_Table sits among the driveshaft entries but uses M_1, M_1, M_10,
                    // the same values as the gear retard table.
                    case RamParameterType.Gear_Enrich_Table: { EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.Gear_Change_Enrichment_Table: { EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    // Both PWM-based nitro tables use M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table: { EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;
                    // The three time-based cut tables (crankshaft rev limit, driveshaft rev limit
                    // and driveshaft speed limit) all use M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut: { EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut: { EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;

                    //BOOST
                    case RamParameterType.Wstgt_Target_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The wastegate dead-time table has no M_1 at all. Its values, M_100, M_1000,
                    // M_100, appear in no other case of this switch.
                    case RamParameterType.Wstgt_DeadTime_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100); } break;
                    // The wastegate RPM target table uses M_1, M_1, M_1000, the same as the
                    // per-gear RPM target tables further down. The time target tables, including
                    // the six per-gear ones, use M_1, M_100, M_1000.
                    case RamParameterType.Wstgt_Target_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The generic PWM output MAP table uses M_1, M_1000, M_10, like the two-step
                    // spool table.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table: { EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); } break;
                    // Gears 1 to 6 each have their own time target table. Each case maps gear n to
                    // Wstgt_Target_Gear_n_Time_Table with the same three values.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); } break;

                    //WHEELIE
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table: { EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    // The wheelie tables lead with M_10 and have M_100 second. The retard tables
                    // end in M_10 and the cut tables end in M_1.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: { EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table: { EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: { EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); } break;

                    //BOOST
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    // The per-gear RPM target tables are a separate block from the per-gear time
                    // tables above, with the wheelie tables placed between them. Case order does
                    // not affect dispatch, since a switch picks by value.
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: { EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); } break;

                    // The hard-cut RPM table has M_10 second and M_1 third.
                    case RamParameterType.HardCut_RPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); } break;
                    // The auxiliary pump pulse-time table has M_10 second and ends in M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl: { EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100); } break;
                    case RamParameterType.LineLock_PWM_Table: { EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    // The throttle-limit and gear-change retard tables both use M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table: { EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;

                    case RamParameterType.Gear_Change_Retard_Table: { EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;

                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table: { EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); } break;

                    //TC
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    // Traction control comes in six numbered sets of TPS-by-time, TPS-by-RPM and
                    // TPS-by-speed tables, 18 in all. Every one leads with M_10. The time tables
                    // then use M_100, M_10, and the RPM and speed tables use M_1, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); } break;

                    // Set n of the RPM tables writes TractionCtrl_Tps_RPM_n. The number in the
                    // case and in the target must match.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;

                    // The speed tables write targets named TractionCtrl_Tps_Spd_n, although the
                    // cases are named TPS_Speed_n. Their values equal those of the RPM tables.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6: { EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); } break;

                    // LED configuration goes through a helper, while the LED bar colour and RPM
                    // tables go through EcuTableSetData with M_1 in all three positions.
                    case RamParameterType.LedsConfig: { LedsConfigSetData(buffer); } break;
                    case RamParameterType.LedBar_Color_Tbl: { EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); } break;
                    case RamParameterType.LedBar_RPM_Tbl: { EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); } break;

                    // Security configuration is decoded by SecurityConfigSetData from the whole
                    // buffer.
                    case RamParameterType.SecurityConfig: { SecurityConfigSetData(buffer); } break;

                    // The FTManager datalogger settings have their own helper, separate from the
                    // LogConfig handler above.
                    case RamParameterType.FTManager_DataloggerSettings: { DataloggerFTManagerSettingsSetData(buffer); } break;
                }
            }
            catch (Exception ex)
            {
                // The wrapper message is built from ramParameter.ToString(), so it shows the enum
                // member name, for example "SetData error in OutputConfig". The caught exception
                // is kept as InnerException, so its type and stack trace are preserved.
                Exception exception = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // Because the new exception is a plain System.Exception, callers cannot catch a
                // specific exception type from SetData. They must inspect InnerException to find
                // the original type.
                throw exception;
            }
        }

        #endregion // Interface Methods
    }
}
