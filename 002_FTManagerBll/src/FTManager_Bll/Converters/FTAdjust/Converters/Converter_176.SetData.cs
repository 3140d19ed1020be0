/*
 * Decodes the raw bytes read for one RAM parameter and stores the result on the Ajuste settings
 * object, choosing the decoding from the RamParameterType passed to SetData. Whole configuration
 * blocks go to the class's per-block helpers. The output configuration buffer is cut into
 * thirty-two consecutive slices in a fixed order. Each input sensor receives the whole buffer, and
 * the three fast-adjust values are decoded inline as a short scaled by 0.1. Every lookup table
 * goes through EcuTableSetData with three ValueTypeEnum arguments fixed per table, and any
 * exception is rethrown wrapped with the parameter's name.
 */
using System;
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.IOSensors.InOutSensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = FTManager_Bll.FTAdjust;
    using Tables = FTManager_Bll.FTAdjust.Tables;

    public partial class Converter_176 : IConverter
    {
        /// <summary>
        /// Decodes buffer as the parameter named by ramParameter and writes the result into Ajuste;
        /// nothing is returned. This method never checks buffer's length itself, so the caller must
        /// pair each parameter type with the bytes that belong to it, and any size check happens
        /// inside the helper or table routine a case calls. A parameter type with no case in the
        /// switch leaves every setting untouched and returns normally.
        /// </summary>
        public void SetData(FTAdjust.Adjust.RamParameterType ramParameter, ByteArray buffer)
        {
            // Every case runs inside the try so that a failure in any helper, slice or table
            // decode reaches the caller tagged with the parameter name. Nothing is rolled back on
            // failure: values assigned before the throw stay assigned, so after a failed
            // OutputConfig decode the earlier outputs already hold new data while the later ones
            // keep their old values.
            try
            {
                // One case per RamParameterType, and the order of the cases has no effect on the
                // result. There is no default branch, so an enum value added without a matching
                // case makes SetData a silent no-op for that parameter rather than an error; add a
                // case here whenever a new table or block type is introduced.
                switch (ramParameter)
                {
                    case FTAdjust.Adjust.RamParameterType.EngineConfig:
                        {
                            // The whole buffer goes to the engine configuration decoder unchanged;
                            // splitting it into fields is that helper's job.
                            ConfigSetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EngineConfig_v2:
                        {
                            // The v2 engine configuration has its own decoder and is not merged
                            // with EngineConfig, so a v2 buffer sent under the EngineConfig type
                            // would be read with the wrong layout.
                            Config_V2_SetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.OutputConfig:
                        {
                            // Running byte offset shared by the thirty-two calls below. It starts
                            // at 0 and is passed by reference so SubArrayFromRefIdx can move it
                            // forward, and the sequence relies on each call leaving idx just past
                            // the slice it took, so slot n covers the bytes from n*SENSOR_OUT_SIZE
                            // up to (n+1)*SENSOR_OUT_SIZE.
                            int idx = 0;
                            // Slot 0 of the block. These calls must stay in this exact order, A1
                            // to A8, B1 to B8, C1 to C4, then A9 to A16, then C5 to C8, because
                            // moving or removing one line shifts every later output onto another
                            // output's bytes. The string passed beside each config is that
                            // config's own name, so a copied line must have both arguments changed
                            // together.
                            OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 1, starting at SENSOR_OUT_SIZE bytes into the buffer,
                            // immediately after A1's slice.
                            OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 7, the last of the first eight A outputs; the next slice goes
                            // to B1, not A9.
                            OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 8: with idx starting at 0, B1 begins at 8*SENSOR_OUT_SIZE,
                            // directly after the eight A outputs.
                            OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 15, the last B output; the block then continues with the first
                            // four C outputs.
                            OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 16: only C1 to C4 come here, at slots 16 to 19, while C5 to C8
                            // are placed at the very end of the block.
                            OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 20: A9 to A16 do not follow A8; they come after C4, so A9
                            // begins at 20*SENSOR_OUT_SIZE, twelve slices later than a purely
                            // alphabetical layout would put it.
                            OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 27, the last A output; the four remaining slices belong to C5
                            // to C8.
                            OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 28: C5 to C8 occupy slots 28 to 31, so the buffer must hold at
                            // least 32*SENSOR_OUT_SIZE bytes for the final call to receive a full
                            // slice.
                            OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                            // Slot 31, the last slice; bytes past the thirty-second slice are not
                            // read by this case.
                            OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EVConfig:
                        {
                            // The EV configuration block is handed over whole, like the engine
                            // configuration.
                            Config_EV_SetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor1Config:
                        {
                            // Unlike the outputs, each input sensor arrives under its own
                            // parameter type, so the whole buffer goes to InSensorSetData without
                            // slicing or an offset. Sensor1Config to Sensor20Config map one to one
                            // onto Config_In_1 to Config_In_20, always with the matching name
                            // string.
                            InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor2Config:
                        {
                            // Second input: the same decoder as the first, with only the target
                            // config and its name changed.
                            InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor3Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor4Config:
                        {
                            // Fourth input; a mismatch between the enum value and the config here
                            // would silently write the sensor's bytes into another input's
                            // settings.
                            InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor5Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor6Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor7Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor8Config:
                        {
                            // Eighth input; the whole buffer is passed as for the other nineteen
                            // inputs.
                            InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);

                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor9Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);

                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor10Config:
                        {
                            // Tenth input, decoded exactly as the first nine.
                            InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);

                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor11Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor12Config:
                        {
                            // Twelfth input; the numbering of enum value, config and name string
                            // must agree, as in every sensor case.
                            InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor13Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor14Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor15Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor16Config:
                        {
                            // Sixteenth input, passed the whole buffer like the rest.
                            InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor17Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor18Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor19Config:
                        {
                            InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor20Config:
                        {
                            // Twentieth and last input; no case exists past Sensor20Config, so any
                            // higher sensor type would fall through the switch and change nothing.
                            InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                        {
                            // The interface configuration block goes to its own helper as a whole
                            // buffer.
                            InterfaceSetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_1:
                        {
                            // Each secondary dashboard has its own helper rather than one indexed
                            // helper, so the three cases below must not be collapsed into a single
                            // call without adding an index.
                            DashSecondary_1_SetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_2:
                        {
                            // Second secondary dashboard, with its own dedicated decoder.
                            DashSecondary_2_SetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_3:
                        {
                            // Third secondary dashboard, again with its own decoder.
                            DashSecondary_3_SetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.CanSettings:
                        {
                            // The CAN settings block is decoded whole by its helper.
                            CanSettingsSetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.SensorsSettings:
                        {
                            // SensorsSettings is a separate block from the per-input Sensor1Config
                            // to Sensor20Config cases above and goes to its own helper.
                            SensorsSettingsSetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.LogConfig:
                        {
                            // LogConfig uses DataloggerSetData, which is a different helper from
                            // the one the FTManager_DataloggerSettings case calls near the end of
                            // the switch; the two buffers are not interchangeable.
                            DataloggerSetData(buffer);
                        }
                        break;
                    //Tables
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                        {
                            // Fast adjust is a single value, not a table: the buffer is read as
                            // one short, widened to double and scaled by 0.1, so a raw 125 is
                            // stored as 12.5. The product is a binary double, so a raw 3 is stored
                            // as 0.30000000000000004 rather than exactly 0.3, and any display or
                            // equality test should round.
                            Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                        {
                            // Bank B uses the same decoding and scale as bank A but comes in under
                            // its own parameter type, so each bank needs its own buffer.
                            Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        {
                            // From here every table case passes the target table, the parameter
                            // type and the buffer, then three ValueTypeEnum arguments chosen for
                            // that table alone. These three arguments are the only per-table
                            // setting visible in this method, so changing one changes how this
                            // table is handled and no other. Legacy MAP tables pass M_1, M_1000,
                            // M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        {
                            // Bank B of the legacy MAP table passes exactly the same three
                            // arguments as bank A; the A and B banks are kept identical throughout
                            // the switch.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        {
                            // The legacy TPS tables differ from the legacy MAP ones only in the
                            // second argument, M_10 instead of M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        {
                            // Same three arguments as the legacy TPS bank A.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        {
                            // The legacy auxiliary RPM table passes M_1, M_1, M_10, the same
                            // triple as the legacy ignition RPM table further down.
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        {
                            // The current main MAP tables use the same triple as their legacy
                            // counterparts, M_1, M_1000, M_1000, but write to separate table
                            // objects, so loading one never alters the other.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        {
                            // Bank B, identical arguments to bank A.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        {
                            // The current main TPS tables match the legacy TPS triple M_1, M_10,
                            // M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        {
                            // Bank B of the main TPS table, same arguments as bank A.
                            EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                        {
                            // The idle TPS table passes M_1 for both of the first two arguments
                            // and M_1000 last, unlike the main TPS tables, which pass M_10 second.
                            EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        {
                            // The auxiliary MAP table keeps M_1000 as its second argument like the
                            // main MAP tables but passes M_10 rather than M_1000 as the third.
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        {
                            // Auxiliary TPS, engine-temperature and air-temperature tables all
                            // pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        {
                            // Same triple as the auxiliary TPS table.
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        {
                            // Same triple again, M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                        {
                            // The first-pulse case writes to Inj_FirtPulse_Table, spelled as it
                            // stands. Its third argument is M_1, unlike the engine-start table
                            // next to it, which passes M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                        {
                            // Engine start uses M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        {
                            // Post-start enrichment is one of the few injection tables whose first
                            // argument is M_10 instead of M_1; its triple is M_10, M_1, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        {
                            // Cylinder trim by RPM passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        {
                            // Cylinder trim by MAP moves M_1000 into the first argument and keeps
                            // M_1, M_10 for the other two, so it is not interchangeable with the
                            // main MAP tables' layout.
                            EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_Time_Table:
                        {
                            // Cylinder trim by time puts M_100 first; the ignition cylinder trim
                            // by time table further down uses the same M_100, M_1, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        {
                            // The fast-pulse and decay-pulse tables share the triple M_10, M_1,
                            // M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        {
                            // Same three arguments as the fast-pulse table.
                            EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                        {
                            // Dead time for both banks passes M_1, M_100, M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                        {
                            // Bank B of dead time, identical arguments to bank A.
                            EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Fase:
                        {
                            // Inj_Fase passes M_1, M_1, M_10, the same triple as cylinder trim by
                            // RPM.
                            EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        {
                            // The MAP lambda table shares the main MAP triple M_1, M_1000, M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        {
                            // The TPS lambda table shares the main TPS triple M_1, M_10, M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        {
                            // Closed-loop MAP tables keep M_1000 second but pass M_10 last, unlike
                            // the lambda MAP table just above.
                            EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        {
                            // Bank B, same arguments as bank A.
                            EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        {
                            // Closed-loop TPS tables pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        {
                            // Bank B, same arguments as bank A.
                            EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        {
                            // The lambda limit tables repeat the closed-loop triples: MAP gets
                            // M_1, M_1000, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        {
                            // The lambda limit TPS table matches the closed-loop TPS triple M_1,
                            // M_10, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        {
                            // The lambda time table passes M_100 as its second argument, the same
                            // place the time-based function tables below put M_100.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        {
                            // The lambda RPM stage table passes M_1, M_1, M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        {
                            // The lambda time stage table puts M_100 first instead of second,
                            // M_100, M_1, M_1000, so it is not laid out like the lambda time table
                            // two cases above.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        {
                            // The lambda time limits table keeps M_100 second but ends with M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        {
                            // The FlexFuel main MAP table puts M_1000 first, M_1000, M_10, M_10,
                            // the reverse of where the plain main MAP tables put it; the ignition
                            // FlexFuel MAP table uses the same triple.
                            EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        {
                            // The FlexFuel main TPS table passes M_10 for all three arguments.
                            EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        {
                            // Start prime and fast FlexFuel tables both pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
                        {
                            // Same triple as the start prime table.
                            EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        {
                            // The FlexFuel lambda MAP table passes M_1000, M_10, M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        {
                            // The FlexFuel lambda TPS table passes M_10, M_10, M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
                        {
                            // Tables do not all live on one object: injection tables go to
                            // Ajuste.InjTables, ignition tables to Ajuste.IgnTables and the
                            // remaining function tables to Ajuste.FuncTables. The gearbox tables
                            // start the FuncTables group; gear change passes M_1, M_10, M_1.
                            EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
                        {
                            // Line pressure, its temperature and change trims, and the accumulator
                            // table all pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        {
                            // Same triple as the line pressure table.
                            EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        {
                            // Same triple as the line pressure table.
                            EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
                        {
                            // Same triple as the line pressure table.
                            EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Lockup_Tbl:
                        {
                            // Lockup shares the gear change triple M_1, M_10, M_1.
                            EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                        {
                            // The pro-nitro injection table goes to InjTables, not FuncTables, and
                            // passes M_1, M_1, M_1000.
                            EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        {
                            // The pro-nitro pressure table passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        {
                            // The pro-nitro cylinder table passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                        {
                            // The pro-nitro ignition table goes to IgnTables while the stage
                            // tables that follow go to FuncTables, so the target object must be
                            // picked per case, not by the name prefix.
                            EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        {
                            // Stage time passes M_1, M_1, M_100, while stage RPM in the next case
                            // passes M_1 for all three.
                            EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        {
                            // All three arguments are M_1.
                            EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        {
                            // The injection-off and ignition-off tables share the stage time
                            // triple M_1, M_1, M_100.
                            EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        {
                            // Same triple as the injection-off table.
                            EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                        {
                            // The ignition fast adjust is decoded like the injection ones, a short
                            // scaled by 0.1, so a raw -25 would be stored as -2.5 if ToShort
                            // yields a negative value for it.
                            Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        {
                            // The legacy ignition RPM table passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        {
                            // The legacy ignition auxiliary MAP table passes M_1, M_1000, M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        {
                            // The legacy ignition auxiliary TPS table passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                        {
                            // The current main and auxiliary ignition MAP tables reuse the legacy
                            // auxiliary MAP triple M_1, M_1000, M_10; only the injection main MAP
                            // tables end with M_1000.
                            EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                        {
                            // Main ignition TPS passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        {
                            // Same triple as the main ignition MAP table.
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        {
                            // Same triple as the main ignition TPS table.
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        {
                            // The ignition temperature tables pass M_1, M_10, M_10, matching their
                            // injection counterparts.
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        {
                            // Same triple as the engine temperature table.
                            EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        {
                            // Ignition cylinder trim passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                        {
                            // The dwell table passes M_1, M_100, M_1000.
                            EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        {
                            // The rotary time split MAP table passes M_1, M_1000, M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        {
                            // The rotary time split TPS table passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        {
                            // Dwell by MAP and voltage puts M_1000 first, M_1000, M_100, M_1000,
                            // while dwell by RPM and voltage in the next case starts with M_1.
                            EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        {
                            // Same triple as the dwell table, M_1, M_100, M_1000.
                            EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        {
                            // The energy table passes M_1, M_1000, M_1.
                            EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Startup_Table:
                        {
                            // The Ign_Startup_Table type writes to Ign_Startup_Temp_Table; the
                            // enum name and the table name differ, so searching for one will not
                            // find the other.
                            EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        {
                            // Same triple as the injection FlexFuel main MAP table, M_1000, M_10,
                            // M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        {
                            // All three arguments are M_10, as for the injection FlexFuel TPS
                            // table.
                            EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
                        {
                            // The mechanical fuel stages table passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Time_Table:
                        {
                            // Same triple as the injection cylinder trim by time, M_100, M_1,
                            // M_10.
                            EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        {
                            // The time-based rev limiter passes M_1, M_100, M_1; the retard and
                            // enrichment time tables that follow end with M_10 instead.
                            EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                        {
                            // Time-based timing retard passes M_1, M_100, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                        {
                            // Same triple as the timing retard table.
                            EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        {
                            // The nitro and boost control tables follow one pattern: RPM and speed
                            // pass M_1, M_1, M_10, and time passes M_1, M_100, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        {
                            // Same triple as the nitro RPM table.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        {
                            // Time variant, with M_100 second.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        {
                            // Boost RPM control matches nitro RPM control.
                            EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        {
                            // Boost speed control matches nitro speed control.
                            EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        {
                            // Boost time control matches nitro time control.
                            EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                        {
                            // The two-step spool table passes M_1, M_1000, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        {
                            // Nitro timing retard passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        {
                            // Nitro enrichment by MAP passes M_1, M_1000, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        {
                            // Nitro enrichment by TPS passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                        {
                            // The ETC slew, ETC reference and both idle target position tables
                            // pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                        {
                            // Same triple as the ETC slew table.
                            EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                        {
                            // Same triple as the ETC slew table.
                            EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        {
                            // Same triple as the idle target position table.
                            EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        {
                            // Idle post-start position passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                        {
                            // Idle target RPM passes M_1, M_10, M_1.
                            EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        {
                            // Idle post-start RPM passes M_1 for all three arguments.
                            EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                        {
                            // Gear_Retard_Table writes to Func_GearRetard_NEW_Table; the enum and
                            // table names differ. The triple is M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        {
                            // Crankshaft time retard value passes M_1, M_100, M_10, while the
                            // crankshaft RPM table in the next case ends with M_1.
                            EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        {
                            // Crankshaft RPM variant, ending with M_1.
                            EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        {
                            // The upper and lower drive shaft value tables share the crankshaft
                            // value triple M_1, M_100, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        {
                            // Same triple as the upper drive shaft value table.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        {
                            // The drive shaft RPM tables and the drive shaft rev limiter RPM table
                            // all pass M_1, M_100, M_1.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        {
                            // Same triple as the upper drive shaft RPM table.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        {
                            // Same triple as the drive shaft RPM tables.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                        {
                            // Gear_Enrich_Table writes to Func_GearEnrich_NEW_Table and passes
                            // M_1, M_1, M_10, like the gear retard table.
                            EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        {
                            // The drive shaft speed tables and the speed rev limiter pass M_1,
                            // M_100, M_1, like the drive shaft RPM tables.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        {
                            // Same triple as the upper drive shaft speed table.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        {
                            // Same triple as the drive shaft speed tables.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        {
                            // Gear change enrichment writes to the _NEW_ table and passes M_1,
                            // M_100, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        {
                            // The PWM-based nitro enrichment and retard tables both pass M_1,
                            // M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        {
                            // Same triple as the PWM-based enrichment table.
                            EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        {
                            // The three cut tables for crankshaft rev limit, drive shaft rev limit
                            // and drive shaft speed limit all pass M_1, M_100, M_1.
                            EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        {
                            // Same triple as the crankshaft cut table.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        {
                            // Same triple as the crankshaft cut table.
                            EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;


                    // The wastegate target time table passes M_1, M_100, M_1000; the per-gear time
                    // tables below repeat it.
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        {
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        {
                            // Wastegate dead time passes M_100, M_1000, M_100, a triple no other
                            // wastegate table uses; the second wastegate controller's dead time
                            // table repeats it.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        {
                            // Wastegate target RPM passes M_1, M_1, M_1000; the per-gear RPM
                            // tables repeat it.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        {
                            // The generic PWM output MAP table passes M_1, M_1000, M_10.
                            EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        {
                            // Gears 1 to 10 each have their own time table with identical
                            // arguments; the enum uses Tar_G1 while the table is named
                            // Target_Gear_1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        {
                            // Gear 10, the last per-gear time table; no gear 11 type is handled.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        {
                            // The wheelie tables start with M_10. The retard variants pass M_10,
                            // M_100, M_10, and the cut variants end with M_1 instead.
                            EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        {
                            // Yaw rate retard, same triple as height retard.
                            EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        {
                            // Cut variant, ending with M_1.
                            EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        {
                            // Yaw rate cut, same triple as height cut.
                            EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        {
                            // Per-gear wastegate RPM tables, gears 1 to 10, all pass M_1, M_1,
                            // M_1000 like the overall target RPM table.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.HardCut_RPM_Tbl:
                        {
                            // The hard cut RPM table passes M_1, M_10, M_1, unlike the hard cut
                            // gear table further down, which passes M_1 for all three.
                            EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        {
                            // The auxiliary pump pulse time table passes M_1, M_10, M_100.
                            EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.LineLock_PWM_Table:
                        {
                            // The line lock PWM table passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        {
                            // The maximum throttle position limit table passes M_1, M_100, M_10.
                            EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Retard_Table:
                        {
                            // Gear_Change_Retard_Table writes to Gear_Change_Retard_NEW_Table,
                            // without the Func_ prefix the neighbouring tables use, and passes
                            // M_1, M_100, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        {
                            // The Eletro1 duty table, named as it stands, passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        {
                            // Traction control comes in six numbered sets of three tables. The TPS
                            // time tables pass M_10, M_100, M_10, the RPM tables M_10, M_1, M_10,
                            // and the speed tables the same as RPM.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        {
                            // Set 2, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        {
                            // Set 3, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        {
                            // Set 4, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        {
                            // Set 5, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        {
                            // Set 6, the last time table; no seventh set is handled.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        {
                            // The RPM tables differ from the time tables only in the second
                            // argument, M_1 instead of M_100.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        {
                            // Set 2, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        {
                            // Set 3, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        {
                            // Set 4, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        {
                            // Set 5, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        {
                            // Set 6, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        {
                            // The speed types write to tables named Tps_Spd_n, and their arguments
                            // are identical to the RPM tables'.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        {
                            // Set 2, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        {
                            // Set 3, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        {
                            // Set 4, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        {
                            // Set 5, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        {
                            // Set 6, same arguments as set 1.
                            EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;

                    //FlexFuel
                    case FTAdjust.Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
                        {
                            // The FlexFuel wastegate table passes M_1, M_10, M_1000.
                            EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.FlexFuel_GenPWM_Table:
                        {
                            // The FlexFuel generic PWM table passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        {
                            // The FlexFuel maximum pressure alert table passes M_1, M_10, M_1000,
                            // the same triple as the FlexFuel wastegate table.
                            EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        {
                            // The Nitro2 tables mirror the first nitro tables argument for
                            // argument: RPM and speed pass M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        {
                            // Same triple as the Nitro2 RPM table.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        {
                            // Time variant, with M_100 second, as for Nitro_Time_Ctrl_Table.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
                        {
                            // The timing retard table writes to Nitro2_Timingretard_Table, with
                            // its casing as it stands.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        {
                            // Same triple as the first nitro MAP enrichment table, M_1, M_1000,
                            // M_10.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        {
                            // Same triple as the first nitro TPS enrichment table, M_1, M_10,
                            // M_10.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
                        {
                            // The PWM-based enrichment and retard tables pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Retard:
                        {
                            // Same triple as the PWM-based enrichment table.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        {
                            // The variable valve timing MAP tables put M_1000 first and M_1
                            // second, M_1000, M_1, M_10, unlike most MAP tables in this switch,
                            // which pass M_1000 second.
                            EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        {
                            // The TPS variants start with M_10, M_10, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        {
                            // The exhaust type, spelled Exaust as it stands, writes to the table
                            // of the same spelling; its arguments equal the intake MAP table's.
                            EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        {
                            // Same triple as the intake TPS table.
                            EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;

                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        {
                            // The wastegate target speed table passes M_1, M_1, M_1000, the same
                            // as target RPM.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        {
                            // The second wastegate controller mirrors the first one table for
                            // table, with identical triples; target RPM passes M_1, M_1, M_1000.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        {
                            // Same triple as the first controller's target time table.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        {
                            // Same triple as the first controller's target speed table.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_DeadTime_Table:
                        {
                            // Same unusual triple as the first controller's dead time table,
                            // M_100, M_1000, M_100.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        {
                            // Per-gear time tables for the second controller, gears 1 to 10, all
                            // pass M_1, M_100, M_1000.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        {
                            // Per-gear RPM tables for the second controller all pass M_1, M_1,
                            // M_1000.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;

                    case FTAdjust.Adjust.RamParameterType.ALS_Opening_Table:
                        {
                            // The ALS opening table passes M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.HardCut_Gear_Table:
                        {
                            // Hard cut by gear passes M_1 for all three arguments.
                            EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Alerts_MinOilPress_RPM_Table:
                        {
                            // The minimum oil pressure alert table passes M_1, M_1, M_1000.
                            EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_RPM_Table:
                        {
                            // The Egate tables follow the wastegate pattern: target RPM and speed
                            // pass M_1, M_1, M_1000, and target time passes M_1, M_100, M_1000.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_Time_Table:
                        {
                            // Time variant, with M_100 second.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_Speed_Tbl:
                        {
                            // Same triple as the Egate target RPM table.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Corr_TPS_Tbl:
                        {
                            // The Egate TPS correction table passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Correction_TPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G1_Time_Table:
                        {
                            // Per-gear Egate time tables, gears 1 to 10, repeat the target time
                            // triple.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G2_Time_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G3_Time_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G4_Time_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G5_Time_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G6_Time_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G7_Time_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G8_Time_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G9_Time_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G10_Time_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G1_RPM_Table:
                        {
                            // Per-gear Egate RPM tables, gears 1 to 10, repeat the target RPM
                            // triple M_1, M_1, M_1000.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G2_RPM_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G3_RPM_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G4_RPM_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G5_RPM_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G6_RPM_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G7_RPM_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G8_RPM_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G9_RPM_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G10_RPM_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EGateCtrl_Target_Position_RPM:
                        {
                            // The target position by RPM table ends with M_100 rather than the
                            // M_1000 of the Egate target tables, M_1, M_1, M_100.
                            EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EGate1Ctrl_Flow_Table:
                        {
                            // Both Egate flow tables pass M_1, M_100, M_100.
                            EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EGate2Ctrl_Flow_Table:
                        {
                            // Same triple as the first flow table.
                            EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_GN_RPM_Table:
                        {
                            // There are eleven ETC opening tables, GN then G1 to G10, and all
                            // eleven pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G1_RPM_Table:
                        {
                            // Gear 1, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G2_RPM_Table:
                        {
                            // Gear 2, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G3_RPM_Table:
                        {
                            // Gear 3, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G4_RPM_Table:
                        {
                            // Gear 4, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G5_RPM_Table:
                        {
                            // Gear 5, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G6_RPM_Table:
                        {
                            // Gear 6, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G7_RPM_Table:
                        {
                            // Gear 7, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G8_RPM_Table:
                        {
                            // Gear 8, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G9_RPM_Table:
                        {
                            // Gear 9, same arguments as GN.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G10_RPM_Table:
                        {
                            // Gear 10, the last of the eleven opening tables.
                            EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EGate_PosInit_Tar_Tbl:
                        {
                            // The Egate initial position target table passes M_1, M_1000, M_100.
                            EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EGate_P_Var_Tbl:
                        {
                            EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EGate_I_Var_Tbl:
                        {
                            // Same triple as the P table.
                            EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EGate_D_Var_Tbl:
                        {
                            // Same triple as the P table.
                            EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_MAP_Ctrl_Table:
                        {
                            // The MAP control tables for both nitro stages pass M_1, M_1000, M_10;
                            // Nitro2's case comes before Nitro1's, which does not matter in a
                            // switch.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_MAP_Ctrl_Table:
                        {
                            // Same triple as the Nitro2 MAP control table.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear1_Time_Table:
                        {
                            // Per-gear boost time tables, gears 1 to 10, reuse the boost time
                            // control triple M_1, M_100, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear2_Time_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear3_Time_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear4_Time_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear5_Time_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear6_Time_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear7_Time_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear8_Time_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear9_Time_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear10_Time_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_Time_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear1_RPM_Table:
                        {
                            // Per-gear boost RPM tables reuse the boost RPM control triple M_1,
                            // M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear2_RPM_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear3_RPM_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear4_RPM_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear5_RPM_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear6_RPM_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear7_RPM_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear8_RPM_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear9_RPM_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear10_RPM_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear1_RPM_Table:
                        {
                            // Per-gear RPM tables for the first nitro stage pass M_1, M_1, M_10,
                            // like the nitro RPM control table.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear2_RPM_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear3_RPM_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear4_RPM_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear5_RPM_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear6_RPM_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear7_RPM_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear8_RPM_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear9_RPM_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear10_RPM_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear1_RPM_Table:
                        {
                            // The second nitro stage's per-gear RPM tables use the same triple as
                            // the first stage's.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear2_RPM_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear3_RPM_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear4_RPM_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear5_RPM_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear6_RPM_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear7_RPM_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear8_RPM_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear9_RPM_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear10_RPM_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear1_TIME_Table:
                        {
                            // Per-gear time tables for the first nitro stage pass M_1, M_100,
                            // M_10, like the nitro time control table.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear2_TIME_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear3_TIME_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear4_TIME_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear5_TIME_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear6_TIME_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear7_TIME_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear8_TIME_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear9_TIME_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear10_TIME_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear1_TIME_Table:
                        {
                            // The second nitro stage's per-gear time tables use the same triple as
                            // the first stage's.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear2_TIME_Table:
                        {
                            // Gear 2, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear3_TIME_Table:
                        {
                            // Gear 3, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear4_TIME_Table:
                        {
                            // Gear 4, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear5_TIME_Table:
                        {
                            // Gear 5, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear6_TIME_Table:
                        {
                            // Gear 6, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear7_TIME_Table:
                        {
                            // Gear 7, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear8_TIME_Table:
                        {
                            // Gear 8, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear9_TIME_Table:
                        {
                            // Gear 9, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear10_TIME_Table:
                        {
                            // Gear 10, same arguments as gear 1.
                            EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;

                    case FTAdjust.Adjust.RamParameterType.EV_Torque_PedalPos_Tbl:
                        {
                            // The EV torque and regen tables come in matching pairs with the same
                            // triples. Pedal position, open battery voltage, state of charge and
                            // the three temperature tables pass M_1, M_10, M_10, while RPM, speed
                            // and open cell voltage pass M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_PedalPos_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Torque_RPM_Tbl:
                        {
                            // RPM variant, M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Torque_Speed_Tbl:
                        {
                            // Same triple as the torque RPM table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_Speed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        {
                            // Open battery voltage passes M_1, M_10, M_10, while open cell voltage
                            // two cases below passes M_1 second, so the two voltage tables are not
                            // interchangeable.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Torque_BatterySOC_Tbl:
                        {
                            // Same triple as the pedal position table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        {
                            // Cell voltage variant, M_1, M_1, M_10.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Torque_TempBattery_Tbl:
                        {
                            // The three temperature tables pass M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempBattery_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Torque_TempInv_Tbl:
                        {
                            // Same triple as the battery temperature table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempInv_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Torque_TempMotor_Tbl:
                        {
                            // Same triple as the battery temperature table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempMotor_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_PedalPos_Tbl:
                        {
                            // Regen starts here and repeats the torque triples one for one.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_PedalPos_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_RPM_Tbl:
                        {
                            // Same triple as the torque RPM table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_Speed_Tbl:
                        {
                            // Same triple as the torque speed table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_Speed_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        {
                            // Same triple as the torque open battery voltage table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_BatterySOC_Tbl:
                        {
                            // Same triple as the torque state of charge table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        {
                            // Same triple as the torque open cell voltage table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_TempBattery_Tbl:
                        {
                            // Same triple as the torque battery temperature table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempBattery_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_TempInv_Tbl:
                        {
                            // Same triple as the torque inverter temperature table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempInv_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_TempMotor_Tbl:
                        {
                            // Same triple as the torque motor temperature table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempMotor_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_Regen_BrakePress_Tbl:
                        {
                            // Brake pressure exists only for regen, with no torque counterpart;
                            // the type is BrakePress while the table is EV_Regen_BrakePres_Table.
                            EcuTableSetData(Ajuste.FuncTables.EV_Regen_BrakePres_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.EV_TorquePWMOut_Table:
                        {
                            // The EV torque PWM output table passes M_1, M_10, M_10.
                            EcuTableSetData(Ajuste.FuncTables.EV_TorquePWMOut_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;

                    case FTAdjust.Adjust.RamParameterType.MAF_Lim_RPM_Tbl:
                        {
                            // The MAF limit tables follow the same second-argument choice as other
                            // tables with these names: RPM passes M_1, TPS M_10 and MAP M_1000,
                            // all ending with M_10.
                            EcuTableSetData(Ajuste.FuncTables.MAF_Lim_RPM_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.MAF_Lim_TPS_Tbl:
                        {
                            // TPS variant, M_10 second.
                            EcuTableSetData(Ajuste.FuncTables.MAF_Lim_TPS_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.MAF_Lim_MAP_Tbl:
                        {
                            // MAP variant, M_1000 second.
                            EcuTableSetData(Ajuste.FuncTables.MAF_Lim_MAP_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;

                    case FTAdjust.Adjust.RamParameterType.ETC_SlewRate_Open_Tbl:
                        {
                            // The ETC opening and closing slew rate tables both pass M_1, M_10,
                            // M_10, like the ETC slew control table above.
                            EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Open_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_SlewRate_Close_Tbl:
                        {
                            // Same triple as the opening slew rate table.
                            EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Close_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        }
                        break;

                    //Leds
                    case FTAdjust.Adjust.RamParameterType.LedsConfig:
                        {
                            // The LED configuration block is decoded whole by its own helper,
                            // separately from the two LED bar tables that follow.
                            LedsConfigSetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.LedBar_Color_Tbl:
                        {
                            // Both LED bar tables pass M_1 for all three arguments.
                            EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.LedBar_RPM_Tbl:
                        {
                            // LedBar_RPM_Tbl writes to LedBar_RPM_NEW_Table; the enum and table
                            // names differ.
                            EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        }
                        break;

                    case FTAdjust.Adjust.RamParameterType.SecurityConfig:
                        {
                            // The security configuration block goes to its own helper as a whole
                            // buffer.
                            SecurityConfigSetData(buffer);
                        }
                        break;
                    case FTAdjust.Adjust.RamParameterType.FTManager_DataloggerSettings:
                        {
                            // These datalogger settings use a different helper from LogConfig's
                            // DataloggerSetData, so the two parameter types must not share a case.
                            DataloggerFTManagerSettingsSetData(buffer);
                        }
                        break;



                }
            }
            catch (Exception ex)
            {
                // Wraps the failure with the parameter name and keeps the original as
                // InnerException, so a failed Inj_Fase load reads "SetData error in Inj_Fase".
                // Enum.ToString gives the member name, or the number as text when the value has no
                // named member.
                Exception newEx = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // The wrapper is thrown rather than rethrowing ex, so a caller always receives
                // System.Exception and must look at InnerException for the original type and stack
                // trace.
                throw newEx;
            }
        }
    }
}
