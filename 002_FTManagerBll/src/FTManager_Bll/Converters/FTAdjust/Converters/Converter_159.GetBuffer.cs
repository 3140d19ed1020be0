/*
 * Turns one RAM parameter of the adjustment held in Ajuste into a ByteArray by switching on the
 * RamParameterType value it is asked for. Composite blocks (engine, interface, dashboard, CAN,
 * sensors, datalogger, LED and security settings) are built by dedicated *GetBuffer helpers of
 * this class. The output and input sensor configurations go through OutSensorGetBuffer and
 * InSensorGetBuffer, and the three fast-adjust values are scaled to Int16 inline. Every map and
 * function table is passed to EcuTableGetBuffer with a name and three ValueTypeEnum values. A
 * parameter with no case yields null instead of a buffer, and any exception raised while building
 * is rethrown wrapped with the parameter's name.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = FTManager_Bll.FTAdjust;

    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Returns a new ByteArray holding the payload of exactly one parameter, or null when
        /// ramParameter has no case below. Nothing is cached, so each call reads the current values
        /// from Ajuste. A failure inside any branch surfaces as a plain Exception whose message
        /// names the parameter and whose InnerException carries the original error.
        /// </summary>
        public ByteArray GetBuffer(FTAdjust.Adjust.RamParameterType ramParameter)
        {
            // A fresh buffer per call, so bytes from a previously requested parameter never end up
            // in this one; every case appends to an empty buffer.
            ByteArray buffer = new ByteArray();

            // The try spans the whole switch, so a failure in any helper, or an Int16 overflow in
            // the fast-adjust cases, reaches the caller tagged with the parameter that was being
            // built. Any partly filled buffer is discarded along with the exception.
            try
            {
                // Most cases make a single Add call. OutputConfig makes 32 of them, and there the
                // order of the calls is the order in which the sensor blocks follow each other in
                // the returned buffer.
                switch (ramParameter)
                {
                    // The engine configuration comes whole from ConfigGetBuffer; this method adds
                    // nothing around it.
                    case FTAdjust.Adjust.RamParameterType.EngineConfig:
                        {
                            // The helper takes no arguments, so it must read its source values
                            // from the class's own state, such as Ajuste, at the moment of the
                            // call.
                            buffer.Add(ConfigGetBuffer());
                            break;
                        }
                    // EngineConfig_v2 is a separate enum value with its own helper,
                    // Config_V2_GetBuffer. Requesting EngineConfig never produces the v2 layout,
                    // and the reverse is also true.
                    case FTAdjust.Adjust.RamParameterType.EngineConfig_v2:
                        {
                            buffer.Add(Config_V2_GetBuffer());
                            break;
                        }
                    // OutputConfig appends one block per output, 32 in all: A1–A8, B1–B8, C1–C4,
                    // then A9–A16, then C5–C8. The sequence is not alphabetical, and moving a line
                    // changes where that output's block sits in the buffer.
                    case FTAdjust.Adjust.RamParameterType.OutputConfig:
                        {
                            // Each call passes the sensor object together with nameof of the same
                            // property. nameof(Ajuste.IOSensors.Config_A1) yields only the last
                            // identifier, "Config_A1", not the full member path.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));
                            // The B group starts here, after all eight A1–A8 blocks, so B1 is the
                            // ninth block in the buffer.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));
                            // Only C1–C4 come at this point, making them blocks 17 to 20. C5–C8
                            // are appended later, after A9–A16.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));
                            // A9 resumes the A group as block 21. The A outputs are therefore
                            // split across two runs in the buffer: A1–A8 first and A9–A16 later.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));
                            // C5–C8 close the list as blocks 29 to 32. Adding an output at the end
                            // shifts no earlier block, but inserting one in the middle would move
                            // every block after it.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));
                            // Reaching this break means all 32 calls succeeded. If any one of them
                            // throws, the catch below wraps it and no partial buffer is returned.
                            break;
                        }
                    // Each SensorNConfig case sends only the one input sensor whose property
                    // suffix equals N. For example, Sensor1Config reads Config_In_1.
                    case FTAdjust.Adjust.RamParameterType.Sensor1Config:
                        {
                            // InSensorGetBuffer receives the sensor object and its bare property
                            // name, "Config_In_1". This mirrors how OutSensorGetBuffer is called
                            // for the outputs.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor2Config:
                        {
                            // Sensor2Config maps to Config_In_2. Without this case the request
                            // would reach default and the method would return null.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor3Config:
                        {
                            // Sensor3Config maps to Config_In_3, using the same single-block shape
                            // as every input sensor case.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor4Config:
                        {
                            // Sensor4Config maps to Config_In_4. Unlike OutputConfig, an input
                            // request never bundles several sensors into one buffer.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor5Config:
                        {
                            // Sensor5Config maps to Config_In_5. The name string comes from
                            // nameof, so renaming the property also changes the text passed to the
                            // helper.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor6Config:
                        {
                            // Sensor6Config maps to Config_In_6. The enum number and the property
                            // suffix match in every case from 1 to 20.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor7Config:
                        {
                            // Sensor7Config maps to Config_In_7, so the buffer holds exactly one
                            // input sensor block.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor8Config:
                        {
                            // Sensor8Config maps to Config_In_8. A failure inside
                            // InSensorGetBuffer is reported as "GetBuffer error in Sensor8Config".
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor9Config:
                        {
                            // Sensor9Config maps to Config_In_9, following the same pattern as the
                            // cases above.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor10Config:
                        {
                            // Sensor10Config maps to Config_In_10. The two-digit suffixes follow
                            // exactly the same one-to-one mapping as the single-digit ones.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor11Config:
                        {
                            // Sensor11Config maps to Config_In_11.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor12Config:
                        {
                            // Sensor12Config maps to Config_In_12.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor13Config:
                        {
                            // Sensor13Config maps to Config_In_13.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor14Config:
                        {
                            // Sensor14Config maps to Config_In_14.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor15Config:
                        {
                            // Sensor15Config maps to Config_In_15.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor16Config:
                        {
                            // Sensor16Config maps to Config_In_16.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor17Config:
                        {
                            // Sensor17Config maps to Config_In_17.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor18Config:
                        {
                            // Sensor18Config maps to Config_In_18.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor19Config:
                        {
                            // Sensor19Config maps to Config_In_19.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Sensor20Config:
                        {
                            // Sensor20Config maps to Config_In_20, the highest input handled here.
                            // Any SensorNConfig value beyond 20 has no case and returns null.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20)));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                        {
                            // The interface block comes from InterfaceGetBuffer, with no arguments
                            // and no extra bytes added here.
                            buffer.Add(InterfaceGetBuffer());
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_1:
                        {
                            // Each of the three secondary dashboards has its own enum value and
                            // helper, so one request returns one dashboard block and never all
                            // three.
                            buffer.Add(DashSecondary_1_GetBuffer());
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_2:
                        {
                            // Dashboard_Secondary_2 uses DashSecondary_2_GetBuffer and does not
                            // share a buffer with dashboards 1 or 3.
                            buffer.Add(DashSecondary_2_GetBuffer());
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_3:
                        {
                            // Dashboard_Secondary_3 uses DashSecondary_3_GetBuffer and is the last
                            // of the three.
                            buffer.Add(DashSecondary_3_GetBuffer());
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.CanSettings:
                        {
                            // The CAN settings block is built entirely by CanSettingsGetBuffer.
                            buffer.Add(CanSettingsGetBuffer());
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.SensorsSettings:
                        {
                            // SensorsSettings is a separate request from the per-sensor
                            // SensorNConfig cases and is handled by SensorsSettingsGetBuffer.
                            buffer.Add(SensorsSettingsGetBuffer());
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.LogConfig:
                        {
                            // LogConfig is served by DataloggerGetBuffer.
                            // FTManager_DataloggerSettings, near the end of the switch, uses a
                            // different helper.
                            buffer.Add(DataloggerGetBuffer());
                            break;
                        }
                    // The three fast-adjust cases add a single Int16 each instead of a helper's
                    // block.
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                        {
                            // Dividing by 0.1 scales the value by ten in double arithmetic.
                            // Convert.ToInt16 then rounds to the nearest integer instead of
                            // truncating, so 1.26 gives 12.6 and is stored as 13, and -5 is stored
                            // as -50. A value whose tenfold falls outside the Int16 range, such as
                            // 3300 (33000), throws OverflowException, which the catch wraps.
                            buffer.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_A) / 0.1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                        {
                            // Same tenfold scaling and Int16 rounding as fast adjust A, applied to
                            // Inj_FastAdjust_B. For example, 2.4 gives about 24.0, which is stored
                            // as 24.
                            buffer.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_B) / 0.1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                        {
                            // The ignition fast adjust uses the same divide-by-0.1 conversion. A
                            // value of -2.5 gives about -25 and is stored as -25, and anything
                            // past the Int16 range after scaling throws.
                            buffer.Add(Convert.ToInt16((Ajuste.IgnTables.Ign_FastAdjust) / 0.1));
                            break;
                        }
                    // The remaining table cases all pass three things to EcuTableGetBuffer: a
                    // table from Ajuste, a name, and three ValueTypeEnum values. Only the table,
                    // the name and the three values change from case to case.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        {
                            // The triple here is M_1, M_1000, M_1000 in that order. The name
                            // passed is nameof's bare result, "Inj_MainMapTable_A_Legacy".
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
                                nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        {
                            // The B legacy MAP table uses the same M_1, M_1000, M_1000 triple as
                            // table A. Only the source object and its name differ.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
                                nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        {
                            // The legacy TPS tables use M_10 in the second position where the
                            // legacy MAP tables use M_1000. The first and third values, M_1 and
                            // M_1000, are the same.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
                                nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        {
                            // Same M_1, M_10, M_1000 triple as the A legacy TPS table, read from
                            // the B object.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
                                nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        {
                            // The legacy auxiliary RPM table uses M_1, M_1, M_10, with M_1 in the
                            // second position where the MAP and TPS tables use M_1000 and M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
                                nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The non-legacy main tables are separate enum values that read separate
                    // properties. A request for Inj_Main_MAP_TableA never returns the legacy
                    // table.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        {
                            // Same M_1, M_1000, M_1000 triple as the legacy MAP A table, but the
                            // data comes from Inj_MainMap_A_Table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table,
                                nameof(Ajuste.InjTables.Inj_MainMap_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        {
                            // Table B matches table A's triple, M_1, M_1000, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table,
                                nameof(Ajuste.InjTables.Inj_MainMap_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        {
                            // The main TPS A table repeats the legacy TPS triple, M_1, M_10,
                            // M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table,
                                nameof(Ajuste.InjTables.Inj_MainTps_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        {
                            // Table B uses the same M_1, M_10, M_1000 triple as table A.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table,
                                nameof(Ajuste.InjTables.Inj_MainTps_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                        {
                            // M_1, M_1, M_1000. This matches the main injection tables in the
                            // third position but has M_1 in the second.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table,
                                nameof(Ajuste.InjTables.Inj_TpsIdle_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        {
                            // The auxiliary MAP table has M_1000 in the second position, like the
                            // main MAP tables, but M_10 in the third instead of M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table,
                                nameof(Ajuste.InjTables.Inj_AuxMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        {
                            // The TPS auxiliary table uses M_10 where the MAP auxiliary table uses
                            // M_1000, giving M_1, M_10, M_10. The name argument is
                            // nameof(Inj_AuxTps_Table).
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table,
                                 nameof(Ajuste.InjTables.Inj_AuxTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        {
                            // The engine-temperature auxiliary table uses M_1, M_10, M_10, the
                            // same as the TPS auxiliary table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table,
                                nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        {
                            // The air-temperature auxiliary table repeats M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table,
                                nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                        {
                            // The property read is Inj_FirtPulse_Table, spelled that way, and
                            // nameof passes the same spelling as the name. The triple is M_1,
                            // M_10, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table,
                                nameof(Ajuste.InjTables.Inj_FirtPulse_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                        {
                            // The engine-start table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table,
                                nameof(Ajuste.InjTables.Inj_EngineStart_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        {
                            // This table puts M_10 in the first position, unlike most of the
                            // injection tables above, which start with M_1. The full triple is
                            // M_10, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table,
                                nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        {
                            // The cylinder-trim RPM table uses M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
                                nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        {
                            // The cylinder-trim MAP table starts with M_1000 rather than M_1,
                            // giving M_1000, M_1, M_10. The RPM trim table above starts with M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
                                nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        {
                            // The fast-pulse table, read from Inj_FastPulse_Table, uses M_10, M_1,
                            // M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table,
                                nameof(Ajuste.InjTables.Inj_FastPulse_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        {
                            // The decay-pulse table uses the same M_10, M_1, M_1000 triple as the
                            // fast-pulse table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table,
                                nameof(Ajuste.InjTables.Inj_DecayPulse_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                        {
                            // Dead time A uses M_100 in the second position: M_1, M_100, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table,
                                nameof(Ajuste.InjTables.Inj_DeadTime_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                        {
                            // Dead time B uses the same M_1, M_100, M_1000 triple as A.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table,
                                nameof(Ajuste.InjTables.Inj_DeadTime_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Fase:
                        {
                            // Inj_Fase uses M_1, M_1, M_10, and the name passed is the bare
                            // "Inj_Fase".
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase,
                                nameof(Ajuste.InjTables.Inj_Fase), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        {
                            // The MAP lambda table follows the main MAP pattern exactly: M_1,
                            // M_1000, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table,
                                    nameof(Ajuste.InjTables.Inj_MapLambda_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        {
                            // The TPS lambda table follows the main TPS pattern: M_1, M_10,
                            // M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table,
                                   nameof(Ajuste.InjTables.Inj_TpsLambda_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        {
                            // Closed-loop MAP A keeps M_1000 in the second position but ends with
                            // M_10: M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table,
                               nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        {
                            // Closed-loop MAP B uses the same triple as A.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table,
                               nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        {
                            // Closed-loop TPS A uses M_1, M_10, M_10, with M_10 where the MAP
                            // closed-loop tables use M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table,
                                nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        {
                            // Closed-loop TPS B uses the same triple as TPS A.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table,
                              nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        {
                            // The lambda-limits MAP table uses the same triple as the closed-loop
                            // MAP tables: M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
                                nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        {
                            // The lambda-limits TPS table uses the same triple as the closed-loop
                            // TPS tables: M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
                                nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        {
                            // The lambda time table uses M_1, M_100, M_1000, the same triple as
                            // the dead-time tables.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table,
                                nameof(Ajuste.InjTables.Inj_LambdaTime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        {
                            // The lambda RPM stage table uses M_1, M_1, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table,
                                nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        {
                            // The lambda time-stage table begins with M_100, giving M_100, M_1,
                            // M_1000. Most tables in this switch begin with M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table,
                                nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table), EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        {
                            // The lambda time-limits table uses M_1, M_100, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
                                nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The flex-fuel tables depart from the M_1 start: the MAP ones begin with
                    // M_1000 and the TPS ones with M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        {
                            // The flex-fuel main MAP table uses M_1000, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table,
                                nameof(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        {
                            // The flex-fuel main TPS table uses M_10 in all three positions.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table,
                             nameof(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        {
                            // The flex-fuel start-prime table returns to an M_1 start: M_1, M_10,
                            // M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table,
                                nameof(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
                        {
                            // The flex-fuel fast table uses M_1, M_10, M_10, the same as start
                            // prime.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table,
                                nameof(Ajuste.InjTables.Inj_FlexFuel_Fast_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        {
                            // The flex-fuel lambda MAP table uses M_1000, M_10, M_1000, ending
                            // with M_1000 where the flex-fuel main MAP table ends with M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table,
                                nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        {
                            // The flex-fuel lambda TPS table uses M_10, M_10, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table,
                               nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The automatic-gearbox tables are read from Ajuste.FuncTables rather than
                    // InjTables.
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
                        {
                            // The gear-change table uses M_1, M_10, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table,
                                nameof(Ajuste.FuncTables.AutoGearbox_GearChange_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
                        {
                            // The line-pressure table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table,
                                nameof(Ajuste.FuncTables.AutoGearbox_LinePress_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        {
                            // The line-pressure temperature-trim table uses the same M_1, M_10,
                            // M_10 triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table,
                                nameof(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        {
                            // The line-pressure change-trim table uses the same M_1, M_10, M_10
                            // triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table,
                                nameof(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
                        {
                            // The accumulator table uses the same M_1, M_10, M_10 triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table,
                                nameof(Ajuste.FuncTables.AutoGearbox_Accumulator_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Lockup_Tbl:
                        {
                            // The name here is the literal "AutoGearbox_Lockup_Table", while the
                            // property read is Lockup_Table. Renaming the property would not
                            // change this string. The triple is M_1, M_10, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table,
                                "AutoGearbox_Lockup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                        {
                            // ProNitro A uses M_1, M_1, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table,
                                nameof(Ajuste.InjTables.Inj_ProNitroA_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        {
                            // The ProNitro pressure table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table,
                                nameof(Ajuste.InjTables.Inj_ProNitroPress_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        {
                            // The ProNitro cylinder table uses M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table,
                                nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                        {
                            // The ignition ProNitro table is read from IgnTables and uses the same
                            // M_1, M_1, M_10 triple as the injection cylinder table above.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table,
                                nameof(Ajuste.IgnTables.Ign_ProNitro_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        {
                            // The stages-time table ends with M_100: M_1, M_1, M_100.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
                                nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        {
                            // The stages RPM table uses M_1 in all three positions.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
                                nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        {
                            // The injection-off table uses the same M_1, M_1, M_100 triple as
                            // stages time.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table,
                                nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        {
                            // The ignition-off table uses the same M_1, M_1, M_100 triple as the
                            // injection-off table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
                                nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    // The legacy ignition tables have their own enum values, separate from the
                    // current Ign_Main_MAP and Ign_Main_TPS ones further down.
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        {
                            // The legacy main RPM ignition table uses M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
                                nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        {
                            // The legacy auxiliary MAP ignition table uses M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
                                nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        {
                            // The legacy auxiliary TPS ignition table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
                                nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                        {
                            // The main MAP ignition table ends with M_10 where the injection main
                            // MAP tables end with M_1000: M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table,
                                nameof(Ajuste.IgnTables.Ign_MainMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                        {
                            // The main TPS ignition table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table,
                                nameof(Ajuste.IgnTables.Ign_MainTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        {
                            // The auxiliary MAP ignition table uses the same triple as its legacy
                            // counterpart: M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table,
                                nameof(Ajuste.IgnTables.Ign_AuxMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        {
                            // The auxiliary TPS ignition table uses the same triple as its legacy
                            // counterpart: M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table,
                                nameof(Ajuste.IgnTables.Ign_AuxTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        {
                            // The engine-temperature ignition table uses M_1, M_10, M_10, as on
                            // the injection side.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table,
                                nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        {
                            // The air-temperature ignition table uses M_1, M_10, M_10, as on the
                            // injection side.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table,
                                nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        {
                            // The ignition cylinder-trim table uses M_1, M_1, M_10, the same as
                            // the injection cylinder-trim RPM table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table,
                                nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                        {
                            // The dwell table uses M_1, M_100, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table,
                                nameof(Ajuste.IgnTables.Ign_Dwell_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        {
                            // The rotary time-split MAP table uses M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
                                nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        {
                            // The rotary time-split TPS table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
                                nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        {
                            // The dwell MAP/volt table begins with M_1000: M_1000, M_100, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
                                nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        {
                            // The dwell RPM/volt table shares its last two values with the
                            // MAP/volt table but begins with M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
                                nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        {
                            // The energy RPM/MAP table uses M_1, M_1000, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table,
                                nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_Startup_Table:
                        {
                            // The enum value Ign_Startup_Table reads Ign_Startup_Temp_Table, and
                            // the name sent is that property's name. The triple is M_1, M_10,
                            // M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table,
                                nameof(Ajuste.IgnTables.Ign_Startup_Temp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        {
                            // The ignition flex-fuel MAP table uses the same M_1000, M_10, M_10
                            // triple as the injection flex-fuel MAP table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table,
                                nameof(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        {
                            // The ignition flex-fuel TPS table uses M_10 in all three positions,
                            // like the injection flex-fuel TPS table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table,
                                nameof(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
                        {
                            // The mechanical-fuel stages table uses M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table,
                                nameof(Ajuste.IgnTables.Ign_MechFuel_Stages_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // From here the function tables read from Ajuste.FuncTables. Time-based tables
                    // carry M_100 in the second position.
                    case FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        {
                            // The time-based rev limiter uses M_1, M_100, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
                                nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                        {
                            // The time-based timing retard uses M_1, M_100, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table,
                                nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                        {
                            // The time-based enrichment uses the same M_1, M_100, M_10 triple as
                            // the timing retard.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table,
                                nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        {
                            // The nitro RPM control table uses M_1, M_1, M_10. Nitro2_RPM_Ctrl_Tbl
                            // later uses the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table,
                                nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        {
                            // The nitro time control table uses M_1, M_100, M_10, following the
                            // M_100 pattern of the time tables.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table,
                                nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        {
                            // The nitro speed control table uses M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table,
                                nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        {
                            // The boost RPM control table uses the same M_1, M_1, M_10 triple as
                            // nitro RPM control.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table,
                                nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        {
                            // The boost time control table uses the same M_1, M_100, M_10 triple
                            // as nitro time control.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table,
                                nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        {
                            // The boost speed control table uses the same M_1, M_1, M_10 triple as
                            // nitro speed control.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table,
                                nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                        {
                            // The two-step spool table uses M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table,
                                nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        {
                            // The nitro timing retard table uses M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table,
                                nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        {
                            // The nitro enrichment MAP table uses M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table,
                                nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        {
                            // The nitro enrichment TPS table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table,
                                nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                        {
                            // The ETC slew control table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table,
                                nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                        {
                            // The ETC reference control table uses the same M_1, M_10, M_10
                            // triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table,
                                nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                        {
                            // The idle target position table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table,
                                nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        {
                            // The ETC variant of the idle target position table has its own enum
                            // value and property but the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table,
                                nameof(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        {
                            // The idle post-start position table uses M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
                                nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                        {
                            // The idle target RPM table uses M_1, M_10, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table,
                                nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        {
                            // The idle post-start RPM table uses M_1 in all three positions.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
                                nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                        {
                            // The enum value Gear_Retard_Table reads Func_GearRetard_NEW_Table.
                            // The triple is M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table,
                                nameof(Ajuste.FuncTables.Func_GearRetard_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        {
                            // The crankshaft time-retard value table uses M_1, M_100, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
                                nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        {
                            // The crankshaft time-retard RPM table ends with M_1 instead of M_10:
                            // M_1, M_100, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table,
                                nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        {
                            // The driveshaft retard value tables (Sup and Inf) share M_1, M_100,
                            // M_10 with the crankshaft value table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        {
                            // The Inf value table uses the same M_1, M_100, M_10 triple as the Sup
                            // table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        {
                            // The driveshaft retard RPM tables use M_1, M_100, M_1, like the
                            // crankshaft RPM table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        {
                            // The Inf RPM table uses the same M_1, M_100, M_1 triple as the Sup
                            // RPM table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        {
                            // The driveshaft rev-limiter RPM table uses M_1, M_100, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                        {
                            // The enum value Gear_Enrich_Table reads Func_GearEnrich_NEW_Table.
                            // The triple is M_1, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table,
                                nameof(Ajuste.FuncTables.Func_GearEnrich_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        {
                            // The driveshaft retard speed tables use M_1, M_100, M_1, the same
                            // triple as the RPM versions.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        {
                            // The Inf speed table uses the same M_1, M_100, M_1 triple as the Sup
                            // speed table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        {
                            // The driveshaft rev-limiter speed table uses M_1, M_100, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        {
                            // Gear_Change_Enrichment_Table reads the _NEW_ property and uses M_1,
                            // M_100, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table,
                                nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        {
                            // The nitro PWM-based enrichment table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
                                nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        {
                            // The nitro PWM-based retard table uses the same M_1, M_10, M_10
                            // triple as the enrichment table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                                nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        {
                            // The crankshaft rev-limiter cut table uses M_1, M_100, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                                nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        {
                            // The driveshaft rev-limiter cut table uses M_1, M_100, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        {
                            // The driveshaft speed-limiter cut table uses M_1, M_100, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        {
                            // The name is the literal "Func_Wstgt_Target_Time_Table", which
                            // carries a Func_ prefix the property Wstgt_Target_Time_Table lacks.
                            // The triple is M_1, M_100, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table,
                                "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        {
                            // The name is a literal again. The triple, M_100, M_1000, M_100,
                            // starts with M_100 and is unlike any other triple in this switch.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table,
                                "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        {
                            // The name is the literal "Func_Wstgt_Target_RPM_Table" rather than
                            // nameof of the property. The triple is M_1, M_1, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table,
                                "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        {
                            // The general PWM output MAP table uses M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table,
                                nameof(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The per-gear time tables for gears 1 to 10 use the nameof name rather than a
                    // Func_ literal, and all share M_1, M_100, M_1000.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        {
                            // Gear 1 time table, read from Wstgt_Target_Gear_1_Time_Table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table,
                                 nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        {
                            // Gear 2 time table, with the same triple as gear 1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        {
                            // Gear 3 time table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        {
                            // Gear 4 time table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        {
                            // Gear 5 time table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        {
                            // Gear 6 time table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        {
                            // Gear 7 time table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        {
                            // Gear 8 time table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        {
                            // Gear 9 time table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        {
                            // Gear 10 time table, the last per-gear time table. Gears above 10
                            // have no case and return null.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The wheelie tables all begin with M_10 and have M_100 in the second
                    // position.
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        {
                            // The height time-retard table uses M_10, M_100, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table,
                                nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        {
                            // The yaw-rate time-retard table uses the same M_10, M_100, M_10
                            // triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table,
                                nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        {
                            // The height time-cut table ends with M_1 instead of M_10: M_10,
                            // M_100, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table,
                                nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        {
                            // The yaw-rate time-cut table uses the same M_10, M_100, M_1 triple as
                            // the height cut table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table,
                                nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // The per-gear RPM tables for gears 1 to 10 all use M_1, M_1, M_1000, which
                    // differs from the time tables only in the second position.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        {
                            // Gear 1 RPM table, read from Wstgt_Target_Gear_1_RPM_Table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        {
                            // Gear 2 RPM table, with the same triple as gear 1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        {
                            // Gear 3 RPM table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        {
                            // Gear 4 RPM table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        {
                            // Gear 5 RPM table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        {
                            // Gear 6 RPM table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        {
                            // Gear 7 RPM table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        {
                            // Gear 8 RPM table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        {
                            // Gear 9 RPM table, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        {
                            // Gear 10 RPM table, the last of the per-gear RPM series.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table,
                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.HardCut_RPM_Tbl:
                        {
                            // The hard-cut RPM table uses M_1, M_10, M_1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table,
                                nameof(Ajuste.FuncTables.HardCut_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        {
                            // The auxiliary pump pulse-time table ends with M_100: M_1, M_10,
                            // M_100.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table,
                                nameof(Ajuste.FuncTables.AuxPump_Pulse_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.LineLock_PWM_Table:
                        {
                            // The line-lock PWM table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table,
                                 nameof(Ajuste.FuncTables.LineLock_Press_PWM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        {
                            // The maximum throttle position limit table uses M_1, M_100, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table,
                                 nameof(Ajuste.FuncTables.MaxThrottlePos_Limit_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Retard_Table:
                        {
                            // Gear_Change_Retard_Table reads Gear_Change_Retard_NEW_Table and uses
                            // the same M_1, M_100, M_10 triple as gear-change enrichment.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table,
                                nameof(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        {
                            // The Eletro1 PWM duty table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table,
                                 nameof(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The six traction-control TPS/time tables all use M_10, M_100, M_10.
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        {
                            // Traction-control TPS/time table 1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        {
                            // Traction-control TPS/time table 2, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        {
                            // Traction-control TPS/time table 3, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        {
                            // Traction-control TPS/time table 4, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        {
                            // Traction-control TPS/time table 5, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        {
                            // Traction-control TPS/time table 6, the last of its series.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The six traction-control TPS/RPM tables use M_10, M_1, M_10, with M_1 in the
                    // second position where the time tables use M_100.
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        {
                            // Traction-control TPS/RPM table 1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        {
                            // Traction-control TPS/RPM table 2, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        {
                            // Traction-control TPS/RPM table 3, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        {
                            // Traction-control TPS/RPM table 4, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        {
                            // Traction-control TPS/RPM table 5, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        {
                            // Traction-control TPS/RPM table 6, the last of its series.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The speed series reads TractionCtrl_Tps_Spd_N and uses the same M_10, M_1,
                    // M_10 triple as the RPM series.
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        {
                            // Traction-control TPS/speed table 1.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        {
                            // Traction-control TPS/speed table 2, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        {
                            // Traction-control TPS/speed table 3, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        {
                            // Traction-control TPS/speed table 4, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        {
                            // Traction-control TPS/speed table 5, with the same triple.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        {
                            // Traction-control TPS/speed table 6, the last of its series.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6,
                                 nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
                        {
                            // The flex-fuel wastegate table uses M_1, M_10, M_1000.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table,
                                nameof(Ajuste.FuncTables.FlexFuel_Wsgt_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.FlexFuel_GenPWM_Table:
                        {
                            // The flex-fuel general PWM table uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table,
                                 nameof(Ajuste.FuncTables.FlexFuel_GenPwm_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        {
                            // The flex-fuel maximum-pressure alert table uses the same M_1, M_10,
                            // M_1000 triple as the flex-fuel wastegate table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table,
                                 nameof(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The Nitro2 tables repeat, one for one, the triples of the matching
                    // first-stage nitro tables above.
                    case FTAdjust.Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        {
                            // Nitro2 RPM control uses M_1, M_1, M_10, the same as
                            // Func_NitroRpmCtrl_Table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table,
                                 nameof(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        {
                            // Nitro2 speed control uses M_1, M_1, M_10, the same as
                            // Func_NitroSpeedCtrl_Table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table,
                                 nameof(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        {
                            // Nitro2 time control uses M_1, M_100, M_10, the same as
                            // Func_NitroTimeCtrl_Table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table,
                                 nameof(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
                        {
                            // The property read is Nitro2_Timingretard_Table, with a lowercase r.
                            // The triple, M_1, M_1, M_10, matches the first-stage timing retard
                            // table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table,
                                 nameof(Ajuste.FuncTables.Nitro2_Timingretard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        {
                            // Nitro2 enrichment MAP uses M_1, M_1000, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table,
                                 nameof(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        {
                            // Nitro2 enrichment TPS uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table,
                                 nameof(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
                        {
                            // Nitro2 PWM-based enrichment uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment,
                                 nameof(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Retard:
                        {
                            // Nitro2 PWM-based retard uses M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard,
                                 nameof(Ajuste.FuncTables.Nitro2_PwmBased_Retard), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The VVTI tables begin with the M_1000 or M_10 pattern seen in the flex-fuel
                    // tables: M_1000 for MAP and M_10 for TPS.
                    case FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        {
                            // The intake target MAP table uses M_1000, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table,
                                 nameof(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        {
                            // The intake target TPS table uses M_10, M_1, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table,
                                 nameof(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        {
                            // The enum value and property spell it Exaust. The triple, M_1000,
                            // M_1, M_10, matches the intake MAP table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table,
                                 nameof(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        {
                            // The exhaust target TPS table uses the same M_10, M_1, M_10 triple as
                            // the intake TPS table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table,
                                 nameof(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        {
                            // The wastegate target speed table uses M_1, M_1, M_1000, the same
                            // triple as the per-gear RPM tables.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table,
                                 nameof(Ajuste.FuncTables.Wstgt_Target_Speed_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.LedsConfig:
                        {
                            // The LED configuration block is built entirely by
                            // LedsConfigGetBuffer.
                            buffer.Add(LedsConfigGetBuffer());
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.LedBar_Color_Tbl:
                        {
                            // The LED bar color table uses M_1 in all three positions.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table,
                                 nameof(Ajuste.FuncTables.LedBar_Color_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.LedBar_RPM_Tbl:
                        {
                            // LedBar_RPM_Tbl reads LedBar_RPM_NEW_Table and also uses M_1 in all
                            // three positions.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table,
                                 nameof(Ajuste.FuncTables.LedBar_RPM_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.SecurityConfig:
                        {
                            // The security configuration block comes from SecurityConfigGetBuffer,
                            // with nothing added around it.
                            buffer.Add(SecurityConfigGetBuffer());
                            break;
                        }
                    case FTAdjust.Adjust.RamParameterType.FTManager_DataloggerSettings:
                        {
                            // This datalogger request uses DataloggerFTManagerSettingsGetBuffer, a
                            // different helper from the DataloggerGetBuffer used for LogConfig.
                            buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                            break;
                        }
                    // Any enum value without a case lands here, including ones that may be added
                    // to RamParameterType later.
                    default:
                        // Returning null instead of an empty buffer lets the caller tell an
                        // unsupported parameter from one whose payload happens to be empty. It
                        // also means the caller must check for null before using the result.
                        buffer = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message uses the enum's name through ToString, for example "GetBuffer error
                // in Ign_Dwell_Table". The original exception is kept as InnerException, so its
                // type and stack trace are still reachable.
                Exception excep = new Exception($"GetBuffer error in {ramParameter.ToString()}", ex);
                // The wrapper is a plain Exception, so a caller that catches a specific type, such
                // as OverflowException from the fast-adjust cases, will not match it directly and
                // has to inspect InnerException.
                throw excep;
            }

            // This is reached with either the filled buffer or null from default. When any step
            // fails, the method exits through the throw instead and never gets here.
            return (buffer);
        }
    }
}
