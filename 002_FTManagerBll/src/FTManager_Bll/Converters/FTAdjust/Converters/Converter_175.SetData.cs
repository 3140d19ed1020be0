/*
 * Decodes the raw bytes read for one ECU RAM parameter and stores the decoded values in the Ajuste
 * model. This is one part of the partial Converter_175 class that implements IConverter. SetData
 * is the entry point: a switch on RamParameterType sends the buffer to one of four places. These
 * are a block decoder of its own, an input or output sensor decoder with the matching
 * Ajuste.IOSensors entry, EcuTableSetData with the target table and three EcuTable.ValueTypeEnum
 * codes, or an inline short-to-double scaling. The method keeps no state of its own between calls;
 * everything it produces lands in Ajuste, and any failure comes back as a wrapper exception naming
 * the parameter.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {
        #region SetData

        /// <summary>
        /// Writes one RAM parameter's bytes into the matching part of Ajuste and returns nothing,
        /// so callers read the decoded values back from Ajuste after the call. ramParameter alone
        /// selects the decoder and destination; the buffer's contents never influence that choice.
        /// Every case passes the buffer on unchanged except OutputConfig, which cuts it into 32
        /// consecutive slices, and the three fast-adjust cases, which read a single value from it.
        /// The buffer's length is not checked in this method, so a buffer that is too short fails
        /// inside whichever decoder or helper reads it.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The single try covers the whole dispatch. An exception from any decoder, from a
            // slice call or from ToShort is caught by the one handler at the end and rewrapped
            // with the parameter name. No individual case catches anything itself.
            try
            {
                // There is no default branch. A RamParameterType value not listed below leaves
                // Ajuste untouched and returns without an error or log entry. Adding a new
                // parameter type to the enum therefore needs a new case here before this method
                // stores its data.
                switch (ramParameter)
                {
                    // Engine configuration has two wire formats with separate enum values and
                    // separate decoders. The caller's choice of ramParameter, not anything in the
                    // buffer, decides which format is assumed.
                    case RamParameterType.EngineConfig:
                        ConfigSetData(buffer);
                        break;

                    // Config_V2_SetData receives the same untouched buffer. Sending a buffer of
                    // one format under the other enum value is not detected in this method.
                    case RamParameterType.EngineConfig_v2:
                        Config_V2_SetData(buffer);
                        break;

                    // OutputConfig is the only case that cuts the buffer itself instead of handing
                    // it over whole. The braces give bufferPos a scope limited to this case, so it
                    // starts at zero on each call and is not visible to other cases.
                    case RamParameterType.OutputConfig:
                        {
                            // bufferPos is the read offset into buffer, starting at zero. It is
                            // passed by reference to SubArrayFromRefIdx in each of the 32 calls
                            // below and is never changed directly in this method. Moving from one
                            // slot's bytes to the next therefore relies on that helper updating
                            // it. If the helper moves it on by the length it takes, slot k
                            // (counting from zero) starts at k × SENSOR_OUT_SIZE; Config_B2, the
                            // tenth call, would then read from 9 × SENSOR_OUT_SIZE.
                            int bufferPos = 0;

                            // C# evaluates arguments before the call, so each slice is cut before
                            // OutSensorSetData runs. In every one of these 32 calls the string
                            // passed alongside repeats the property name of the target entry.
                            OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            // The B outputs 1 to 8 follow directly after A1 to A8, so the ninth
                            // slice of the buffer lands in Config_B1 and the sixteenth in
                            // Config_B8.
                            OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            // C1 to C4 come next, taking slices 17 to 20, before the A numbering
                            // resumes.
                            OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            // The order is not grouped by letter or number: A9 to A16 take slices
                            // 21 to 28, after C1 to C4, and C5 to C8 come last. Sorting or
                            // regrouping these lines would send every later slice to a different
                            // output. The sequence must match the byte layout of the buffer
                            // exactly.
                            OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            // C5 to C8 take the final four slices, 29 to 32. Nothing in this case
                            // reads past the 32nd slice, so any trailing bytes in the buffer are
                            // not used here.
                            OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                            // If a slice call or a decoder throws partway through, the outputs
                            // handled by earlier lines keep whatever those calls did. Nothing here
                            // undoes them before the exception reaches the catch block.
                            OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref bufferPos, InOutSensors.SENSOR_OUT_SIZE));
                        }
                        break;

                    // The EV configuration block is decoded as a whole by Config_EV_SetData. The
                    // EV torque and regeneration tables further down are separate parameters with
                    // their own cases.
                    case RamParameterType.EVConfig:
                        Config_EV_SetData(buffer);
                        break;

                    // Each of the twenty input-sensor parameters maps one to one onto the
                    // Config_In entry with the same number. Unlike OutputConfig, the buffer is
                    // passed whole, so one call carries one sensor's bytes. In each case the enum
                    // value, the Ajuste property and the name string all carry the same number.
                    case RamParameterType.Sensor1Config:
                        // In all twenty cases the name string matches the property it accompanies
                        // character for character. Copying a case to add a sensor means changing
                        // the number in three places; a missed one would pair a sensor's data with
                        // another sensor's entry or name.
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

                    case RamParameterType.Sensor10Config:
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

                    // Sensor 20 is the highest input handled; an input parameter with a higher
                    // number would fall through the switch.
                    case RamParameterType.Sensor20Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;

                    // Interface, dashboard, CAN, sensor-settings and log configuration blocks each
                    // go whole to a decoder of their own, with no slicing or scaling in this
                    // method.
                    case RamParameterType.InterfaceConfig:
                        InterfaceSetData(buffer);
                        break;

                    // Each of the three secondary dashboard parameters has its own decoder method
                    // and no page index is passed. Which page gets written is fixed by the method
                    // each case calls.
                    case RamParameterType.Dashboard_Secondary_1:
                        DashSecondary_1_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        DashSecondary_2_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        DashSecondary_3_SetData(buffer);
                        break;

                    // CanSettings and SensorsSettings both hand over the unchanged buffer; neither
                    // case reads any part of it here.
                    case RamParameterType.CanSettings:
                        CanSettingsSetData(buffer);
                        break;

                    case RamParameterType.SensorsSettings:
                        SensorsSettingsSetData(buffer);
                        break;

                    // LogConfig goes to DataloggerSetData. The FTManager_DataloggerSettings
                    // parameter near the end of the switch uses a different decoder,
                    // DataloggerFTManagerSettingsSetData, so the two enum values are not
                    // interchangeable.
                    case RamParameterType.LogConfig:
                        DataloggerSetData(buffer);
                        break;

                    // The integer from ToShort is converted to double and multiplied by 0.1, so
                    // the stored value is in tenths: a raw 125 gives 12.5 and a raw -40 gives
                    // -4.0. Negative raw values stay negative after scaling. Multiplying by 0.1
                    // rather than dividing by 10 can leave a tiny binary rounding error; a raw 3,
                    // for example, gives 0.30000000000000004.
                    case RamParameterType.InjFastAdjustA:
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1; //Value is adjusted in %x10, we adjust to %...
                        break;

                    // Fast adjust B uses the identical conversion and scale as A. The two values
                    // are stored in separate properties, and setting one leaves the other
                    // unchanged.
                    case RamParameterType.InjFastAdjustB:
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1; //Value is adjusted in %x10, we adjust to %...
                        break;

                    // The legacy main tables pass the same three codes as their current-format
                    // counterparts further down: M_1, M_1000, M_1000 for MAP and M_1, M_10, M_1000
                    // for TPS. They write into separate _Legacy tables, so loading one format
                    // never overwrites the other. As in every EcuTableSetData call here, the same
                    // ramParameter that was switched on is forwarded unchanged.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The legacy auxiliary RPM table uses M_1, M_1, M_10. No current-format
                    // injection RPM auxiliary table appears among these cases.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The current-format injection tables start here. The A and B versions of each
                    // table pass identical codes and differ only in destination. This holds for
                    // the MAP, TPS, dead-time and closed-loop pairs in this switch.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Compared with the MAP-based main tables, the TPS-based ones change the
                    // middle code from M_1000 to M_10 while keeping M_1 first and M_1000 last. The
                    // lambda MAP and TPS tables further down repeat exactly these two triples.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The idle TPS table uses M_1, M_1, M_1000, the same triple as the lambda RPM
                    // stage table and the ProNitro A injection table.
                    case RamParameterType.Inj_TPSIdle_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The auxiliary correction tables keep the main tables' middle code, M_1000
                    // for MAP and M_10 for TPS and both temperature tables, but end in M_10
                    // instead of M_1000. Copying a main-table call to add an auxiliary one would
                    // need the last code changed.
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

                    // The first-pulse table ends in M_1, while the engine-start table beside it
                    // ends in M_10. The triples are not uniform even between neighbouring startup
                    // tables, so each one has to follow its own table's format.
                    case RamParameterType.Inj_FirstPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Inj_EngineStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Post-start enrichment is the first injection table here with something other
                    // than M_1 in the first position, namely M_10, followed by M_1 and M_10.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The three cylinder-trim tables differ only in their first code: M_1 for RPM,
                    // M_1000 for MAP and M_100 for time, each followed by M_1 and M_10. The
                    // ignition time-based cylinder-trim table later uses the same M_100, M_1,
                    // M_10.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Fast and decay pulse tables share M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Dead-time A and B share M_1, M_100, M_1000. The M_100 in the middle sets
                    // them apart from the other A/B pairs.
                    case RamParameterType.Inj_DeadTime_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Inj_Fase uses the same M_1, M_1, M_10 as the RPM cylinder-trim table.
                    case RamParameterType.Inj_Fase:
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Map_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // Closed-loop and lambda-limit tables keep the MAP/TPS middle codes but end in
                    // M_10. The lambda target tables just above them end in M_1000 instead.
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

                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The lambda time and stage tables mix their codes. The RPM stage table starts
                    // with M_1 and the time stage table with M_100, and both end in M_1000. The
                    // time-limits table ends in M_10.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // In the flex-fuel main and lambda MAP tables, M_1000 moves to the first
                    // position and M_10 sits in the middle; the TPS versions start with M_10. The
                    // ignition flex-fuel MAP and TPS tables later use exactly the same triples as
                    // the two main injection ones here.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The automatic-gearbox tables live in Ajuste.FuncTables rather than
                    // InjTables, and all start with M_1, M_10. The gear-change and lockup tables
                    // end in M_1, while the line-pressure, trim and accumulator tables end in
                    // M_10.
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

                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Lockup_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The ProNitro cases write into three containers: injection tables into
                    // InjTables, the ignition table into IgnTables, and the stage and cut-off
                    // tables into FuncTables. The enum prefix alone does not tell which part of
                    // Ajuste changes.
                    case RamParameterType.Inj_ProN_TableA:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_ProN_Tbl:
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The stage time, injection-off and ignition-off tables share M_1, M_1, M_100.
                    // The stage RPM table is M_1 in all three positions.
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

                    // Uses the same conversion as the injection fast adjust values: the integer
                    // from ToShort becomes a double scaled by 0.1, so a raw -25 stores -2.5 and a
                    // raw 50 stores 5.0. This value goes into IgnTables, not InjTables.
                    case RamParameterType.IgnFastAdjust:
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1; //Value is adjusted in °x10, we adjust to °...
                        break;

                    // The legacy ignition tables come in RPM, MAP and TPS forms. The MAP and TPS
                    // ones pass the same codes as their current-format counterparts below: M_1,
                    // M_1000, M_10 and M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Current ignition main and auxiliary tables end in M_10, unlike the injection
                    // main tables, which end in M_1000. The two temperature tables use M_1, M_10,
                    // M_10, like their injection counterparts.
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

                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_CylinderTrim_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Dwell tables have M_100 in the middle and end in M_1000. The
                    // map-versus-voltage variant is the one that also starts with M_1000.
                    case RamParameterType.Ign_Dwell_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The energy table ends in M_1 with M_1000 in the middle, a combination no
                    // other ignition table in this switch uses.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The enum value Ign_Startup_Table writes into Ign_Startup_Temp_Table. Because
                    // the names differ, search by the property when tracing where startup data
                    // goes.
                    case RamParameterType.Ign_Startup_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Mechanical-fuel stages and time-based cylinder trim close the ignition
                    // group. Every table case after this point writes into FuncTables.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The time-based tables put M_100 in the middle. The rev limiter ends in M_1,
                    // while timing retard and enrichment end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Time_TimingRetard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Time_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Nitro and boost control by RPM, speed and time use the same triples pair for
                    // pair: M_1, M_1, M_10 for RPM and speed, and M_1, M_100, M_10 for time. The
                    // Nitro2 tables and the per-gear nitro and boost tables near the end repeat
                    // these triples.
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

                    // Two-step spool uses the same M_1, M_1000, M_10 as the nitro enrichment MAP
                    // table below it.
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

                    // Throttle slew, reference and idle position tables all use M_1, M_10, M_10.
                    // The post-start position table changes the middle code to M_1.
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

                    case RamParameterType.Idle_PostStart_Pos_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Idle target RPM ends in M_1, and the post-start RPM table is M_1 throughout.
                    case RamParameterType.Idle_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Gear retard shares M_1, M_1, M_10 with gear enrichment a few cases down. The
                    // crankshaft and driveshaft time tables that follow all carry M_100 in the
                    // middle. Those with Value in their enum name end in M_10; the RPM, speed and
                    // rev-limiter ones end in M_1.
                    case RamParameterType.Gear_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The Sup and Inf variants of each driveshaft table pass identical codes and
                    // differ only in the destination table.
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

                    case RamParameterType.Gear_Enrich_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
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

                    // Gear-change enrichment uses M_1, M_100, M_10, the same as the gear-change
                    // retard table further down. Plain gear enrichment above has M_1 in the middle
                    // instead.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Nitro PWM-based enrichment and retard share M_1, M_10, M_10, as do their
                    // Nitro2 counterparts later.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The three limiter-cut tables, one for the crankshaft and two for the
                    // driveshaft, share M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Wastegate target-by-time tables use M_1, M_100, M_1000, and target-by-RPM
                    // tables use M_1, M_1, M_1000. The dead-time table is M_100, M_1000, M_100, a
                    // triple that appears elsewhere only in the second wastegate's dead-time
                    // table.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Wstgt_DeadTime_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The generic PWM output MAP table is a single table using M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ten per-gear wastegate time tables, G1 to G10, each pass the same codes
                    // as the general target-time table. Only the destination changes with the gear
                    // number, so each enum value must pair with the property for the same gear.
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

                    // Wheelie tables start with M_10 and have M_100 in the middle. For both the
                    // height and yaw-rate inputs, the retard tables end in M_10 and the cut tables
                    // in M_1.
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

                    // Per-gear wastegate RPM tables for gears 1 to 10 follow the general
                    // target-RPM triple, M_1, M_1, M_1000.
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

                    // HardCut RPM, auxiliary pump, line lock, throttle limit, gear-change retard
                    // and Eletro1 are single tables with their own triples; none of them has an
                    // A/B or per-gear set.
                    case RamParameterType.HardCut_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.LineLock_PWM_Table:
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Gear_Change_Retard_Table:
                        EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // Traction control has six tables each for time, RPM and speed. All eighteen
                    // start and end with M_10. The time tables use M_100 in the middle, and the
                    // RPM and speed tables use M_1, so the RPM and speed sets pass identical
                    // codes.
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

                    // The flex-fuel wastegate table and the flex-fuel maximum-pressure alert share
                    // M_1, M_10, M_1000. The flex-fuel generic PWM table ends in M_10 instead.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.FlexFuel_GenPWM_Table:
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The Nitro2 cases mirror the first nitro system's RPM, speed, time, retard,
                    // enrichment and PWM tables case for case with identical codes, writing to the
                    // Nitro2 properties.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_PWMBased_Retard:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The valve-timing target tables put M_1000 first for MAP and M_10 first for
                    // TPS, followed by M_1, M_10. The intake and exhaust sides pass the same
                    // codes.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The target-by-speed tables of both wastegate controls use M_1, M_1, M_1000,
                    // the same as their target-by-RPM tables.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The second wastegate's dead time repeats the first's M_100, M_1000, M_100.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // The second wastegate's per-gear time tables, G1 to G10, use M_1, M_100,
                    // M_1000, as for the first wastegate.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The second wastegate's per-gear RPM tables for gears 1 to 10 use M_1, M_1,
                    // M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ALS opening ends in M_10, HardCut by gear is M_1 throughout, and the minimum
                    // oil pressure alert by RPM ends in M_1000.
                    case RamParameterType.ALS_Opening_Table:
                        EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.HardCut_Gear_Table:
                        EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The Egate target tables by RPM, time and speed, and their per-gear variants
                    // below, use the same triples as the wastegate target tables of the same kind.
                    // The TPS correction table stands apart with M_1, M_10, M_10.
                    case RamParameterType.Egate_Tar_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Correction_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The per-gear Egate time tables, G1 to G10, all pass M_1, M_100, M_1000.
                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The per-gear Egate RPM tables, G1 to G10, all pass M_1, M_1, M_1000.
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // The Egate position-by-RPM table ends in M_100. The two flow tables, one per
                    // Egate, share M_1, M_100, M_100.
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // Throttle opening by RPM comes in eleven tables, GN plus G1 to G10, all
                    // passing M_1, M_10, M_10. GN is a separate table alongside the ten numbered
                    // gears.
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.EGate_P_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.EGate_I_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.EGate_D_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // The MAP-based control tables are listed Nitro2 first, then Nitro1. Both use
                    // M_1, M_1000, M_10, and the order of switch cases has no effect on the
                    // result.
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ten per-gear boost time tables use the boost time-control triple, M_1,
                    // M_100, M_10.
                    case RamParameterType.Boost_Gear1_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear2_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear6_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear10_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The ten per-gear boost RPM tables use the boost RPM-control triple, M_1,
                    // M_1, M_10.
                    case RamParameterType.Boost_Gear1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The per-gear RPM tables for both nitro systems, Nitro1 here and Nitro2
                    // below, use M_1, M_1, M_10, like the nitro RPM-control tables.
                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The per-gear time tables for both nitro systems use M_1, M_100, M_10,
                    // matching the nitro time-control tables. Only the destination property and
                    // enum value change from gear to gear.
                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The Nitro2 time tables repeat the Nitro1 pattern one for one.
                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //EV...

                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        // The EV torque tables are one table per quantity named in the enum value.
                        // The RPM, speed and cell-voltage tables use M_1, M_1, M_10; the pedal,
                        // battery-voltage, charge and three temperature tables use M_1, M_10,
                        // M_10.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_Speed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The regeneration tables repeat the torque tables' codes quantity for
                    // quantity and add one more, brake pressure, using M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_Speed_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_BrakePres_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The EV torque PWM output table uses M_1, M_10, M_10 and goes to FuncTables
                    // like the other EV tables.
                    case RamParameterType.EV_TorquePWMOut_Table:
                        EcuTableSetData(Ajuste.FuncTables.EV_TorquePWMOut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The MAF limit tables by RPM, TPS and MAP all end in M_10. Their middle codes
                    // are M_1, M_10 and M_1000, as in the other RPM, TPS and MAP tables.
                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.MAF_Lim_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.MAF_Lim_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.MAF_Lim_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The throttle slew-rate opening and closing tables share M_1, M_10, M_10, as
                    // do the slew-control and reference tables earlier in the switch.
                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Open_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Close_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // The LED configuration block goes whole to LedsConfigSetData; the braces here
                    // only wrap that call and declare nothing.
                    case RamParameterType.LedsConfig:
                        {
                            LedsConfigSetData(buffer);
                        }
                        break;

                    // The LED bar color and RPM tables are M_1 in all three positions. The RPM
                    // property carries a _NEW suffix while its enum value does not.
                    case RamParameterType.LedBar_Color_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // Security configuration is decoded by its own method; this case does not read
                    // the buffer.
                    case RamParameterType.SecurityConfig:
                        SecurityConfigSetData(buffer);
                        break;

                    // FTManager_DataloggerSettings is handled apart from LogConfig above, by
                    // DataloggerFTManagerSettingsSetData.
                    case RamParameterType.FTManager_DataloggerSettings:
                        DataloggerFTManagerSettingsSetData(buffer);
                        break;
                }
            }
            catch (Exception exception)
            {
                // The wrapper message is "SetData error in " followed by the enum member name, for
                // example "SetData error in Ign_Dwell_Table", and the caught exception becomes its
                // InnerException. The original exception type is hidden behind a plain Exception,
                // so callers that want to react to a specific failure, such as a short buffer,
                // must inspect InnerException.
                Exception ex = new Exception("SetData error in " + ramParameter.ToString(), exception);
                // Throwing the new object starts a fresh stack trace for the wrapper at this
                // point, while the original trace stays available through InnerException. The
                // catch never swallows an error, so every failure inside the switch reaches the
                // caller.
                throw ex;
            }
        }

        #endregion
    }
}
