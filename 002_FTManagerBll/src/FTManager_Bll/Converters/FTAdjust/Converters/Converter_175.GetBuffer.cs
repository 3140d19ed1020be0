/*
 * Turns one selected RAM parameter of the current adjustment, read through Ajuste, into a new
 * ByteArray for Converter_175. GetBuffer switches on the RamParameterType and routes each value
 * one of three ways. Configuration blocks go to their own helpers, such as ConfigGetBuffer,
 * InSensorGetBuffer or LedsConfigGetBuffer. The three fast-adjust values are scaled to Int16
 * inline. Every table case hands the table, a name string and three ValueTypeEnum arguments to
 * EcuTableGetBuffer. Types with no case return null, and any exception is rethrown wrapped in a
 * message naming the parameter.
 */
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {
        #region Public

        /// <summary>
        /// Builds the buffer for one RamParameterType per call, starting from a new ByteArray each
        /// time, so nothing carries over from an earlier call. Every case except OutputConfig makes
        /// exactly one Add call. A type with no case here yields null rather than an empty buffer,
        /// so callers must check for null before using the result. The mapping from type to
        /// property is fixed by this switch alone, not by matching names, and several types point
        /// at properties with quite different names.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Declared outside the try so that the default branch can set it to null and the
            // return after the catch sees whatever value the switch left in it.
            ByteArray buffer = new ByteArray();

            // The try wraps the whole switch, so a failure in any helper, an Int16 overflow in the
            // fast-adjust conversions, or a null table all end in the single catch below.
            try
            {
                // Exactly one case runs per call, and each case ends in break. The #region blocks
                // only group the source and have no effect on which case is selected. Adding a new
                // RamParameterType member without a matching case here makes GetBuffer return null
                // for it.
                switch (ramParameter)
                {
                    // EngineConfig and EngineConfig_v2 are separate types with separate builders.
                    // Requesting one adds none of the other's bytes.
                    case RamParameterType.EngineConfig:
                        {
                            // The whole engine configuration block comes from ConfigGetBuffer and
                            // is appended as one unit.
                            buffer.Add(ConfigGetBuffer());
                            break;
                        }
                    // Uses Config_V2_GetBuffer instead of ConfigGetBuffer. The two builders are
                    // never combined in one buffer.
                    case RamParameterType.EngineConfig_v2:
                        {
                            buffer.Add(Config_V2_GetBuffer());
                            break;
                        }
                    // Appends 32 output sensor blocks into one buffer. The resulting layout is the
                    // order of these Add calls, not the alphabetical or numeric order of the
                    // names. Moving, adding or removing a call shifts every block after it.
                    case RamParameterType.OutputConfig:
                        {
                            // Each call gets the sensor config and its nameof string. Because
                            // nameof yields the identifier, renaming the property also changes the
                            // name passed.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));

                            // B1 to B8 follow directly after A8, as a group of eight.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));

                            // C1 to C4 come before A9, so the A series is split by this C group. A
                            // new output has to be placed where the receiving layout expects it,
                            // not next to outputs with similar names.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));

                            // A9 to A12 resume the A series only after C4.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));

                            // A13 to A16 follow A12 as a further group of four.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));

                            // C5 to C8 close the list. The groups are A1–A8 (8), B1–B8 (8), C1–C4
                            // (4), A9–A12 (4), A13–A16 (4) and C5–C8 (4), for 32 blocks in all.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));
                            break;
                        }
                    // The EV configuration has its own helper and is requested separately from the
                    // engine configuration types.
                    case RamParameterType.EVConfig:
                        {
                            // Config_EV_GetBuffer supplies the whole EV block as one Add.
                            buffer.Add(Config_EV_GetBuffer());
                            break;
                        }

                    // Sensor1Config through Sensor20Config each map one to one onto Config_In_1
                    // through Config_In_20. Unlike OutputConfig, each input sensor is sent on its
                    // own, one per call.
                    case RamParameterType.Sensor1Config:
                        {
                            // The nameof string passed with each input config follows the property
                            // name, exactly as for the output sensors.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
                            break;
                        }
                    case RamParameterType.Sensor2Config:
                        {
                            // The case number and the Config_In index must match. If they did not,
                            // another input's settings would be sent under this type.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
                            break;
                        }
                    case RamParameterType.Sensor3Config:
                        {
                            // Third input; same single-block pattern as the first two.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
                            break;
                        }
                    case RamParameterType.Sensor4Config:
                        {
                            // Fourth input; the block comes from InSensorGetBuffer like every
                            // other input case.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
                            break;
                        }
                    case RamParameterType.Sensor5Config:
                        {
                            // Fifth input, mapped to Config_In_5.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
                            break;
                        }
                    case RamParameterType.Sensor6Config:
                        {
                            // Sixth input, mapped to Config_In_6.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
                            break;
                        }
                    case RamParameterType.Sensor7Config:
                        {
                            // Seventh input, mapped to Config_In_7.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
                            break;
                        }
                    case RamParameterType.Sensor8Config:
                        {
                            // Eighth input, mapped to Config_In_8.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
                            break;
                        }
                    case RamParameterType.Sensor9Config:
                        {
                            // Ninth input, mapped to Config_In_9.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
                            break;
                        }
                    case RamParameterType.Sensor10Config:
                        {
                            // Tenth input; the indices continue past nine with no gap.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
                            break;
                        }
                    case RamParameterType.Sensor11Config:
                        {
                            // Eleventh input, mapped to Config_In_11.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
                            break;
                        }
                    case RamParameterType.Sensor12Config:
                        {
                            // Twelfth input, mapped to Config_In_12.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12)));
                            break;
                        }
                    case RamParameterType.Sensor13Config:
                        {
                            // Thirteenth input, mapped to Config_In_13.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13)));
                            break;
                        }
                    case RamParameterType.Sensor14Config:
                        {
                            // Fourteenth input, mapped to Config_In_14.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14)));
                            break;
                        }
                    case RamParameterType.Sensor15Config:
                        {
                            // Fifteenth input, mapped to Config_In_15.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15)));
                            break;
                        }
                    case RamParameterType.Sensor16Config:
                        {
                            // Sixteenth input, mapped to Config_In_16.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16)));
                            break;
                        }
                    case RamParameterType.Sensor17Config:
                        {
                            // Seventeenth input, mapped to Config_In_17.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17)));
                            break;
                        }
                    case RamParameterType.Sensor18Config:
                        {
                            // Eighteenth input, mapped to Config_In_18.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18)));
                            break;
                        }
                    case RamParameterType.Sensor19Config:
                        {
                            // Nineteenth input, mapped to Config_In_19.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19)));
                            break;
                        }
                    // Sensor20Config is the last input type with a case. A further input type
                    // would return null until a matching case is added.
                    case RamParameterType.Sensor20Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20)));
                            break;
                        }

                    // The interface settings come as a single block from InterfaceGetBuffer.
                    case RamParameterType.InterfaceConfig:
                        {
                            buffer.Add(InterfaceGetBuffer());
                            break;
                        }
                    // Each secondary dashboard page has its own type and its own builder, so one
                    // call returns one page only.
                    case RamParameterType.Dashboard_Secondary_1:
                        {
                            buffer.Add(DashSecondary_1_GetBuffer());
                            break;
                        }
                    // The second page uses DashSecondary_2_GetBuffer and does not include pages 1
                    // or 3.
                    case RamParameterType.Dashboard_Secondary_2:
                        {
                            buffer.Add(DashSecondary_2_GetBuffer());
                            break;
                        }
                    // The third page is likewise built on its own.
                    case RamParameterType.Dashboard_Secondary_3:
                        {
                            buffer.Add(DashSecondary_3_GetBuffer());
                            break;
                        }
                    // The CAN settings block comes entirely from CanSettingsGetBuffer.
                    case RamParameterType.CanSettings:
                        {
                            buffer.Add(CanSettingsGetBuffer());
                            break;
                        }
                    // SensorsSettings is a separate type from the per-input Sensor1Config to
                    // Sensor20Config cases and uses its own builder.
                    case RamParameterType.SensorsSettings:
                        {
                            buffer.Add(SensorsSettingsGetBuffer());
                            break;
                        }
                    case RamParameterType.LogConfig:
                        {
                            // LogConfig and FTManager_DataloggerSettings use different helpers, so
                            // their buffers are built independently.
                            buffer.Add(DataloggerGetBuffer());
                            break;
                        }
                    #region Injection Parameters

                    // Dividing by the double 0.1 expresses the value in tenths. For example, 3.7
                    // gives about 37.0, and Convert.ToInt16 rounds that to 37. Convert.ToInt16
                    // rounds halves to even and throws OverflowException outside -32768..32767, so
                    // any value with a magnitude above about 3276.7 fails. That exception is
                    // caught and wrapped below.
                    case RamParameterType.InjFastAdjustA:
                        {
                            // Unlike the table cases, this value is scaled here rather than passed
                            // to a helper, so a change of step has to be made in this expression.
                            buffer.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_A / 0.1)));
                            break;
                        }
                    // Same tenths scaling as side A. For example, -1.5 becomes -15, and the sign
                    // is kept because Int16 is signed.
                    case RamParameterType.InjFastAdjustB:
                        {
                            // Uses the same 0.1 divisor as Inj_FastAdjust_A, so both sides share
                            // one resolution.
                            buffer.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_B / 0.1)));
                            break;
                        }
                    // The ignition fast adjust uses the same 0.1 step. For example, 12.3 gives
                    // about 123.0 and is stored as 123.
                    case RamParameterType.IgnFastAdjust:
                        {
                            // Read from IgnTables rather than InjTables. Otherwise it follows the
                            // same conversion and overflow rules as the two injection values.
                            buffer.Add(Convert.ToInt16((Ajuste.IgnTables.Ign_FastAdjust / 0.1)));
                            break;
                        }

                    // The legacy MAP table A passes the trio M_1, M_1000, M_1000 as its three
                    // ValueTypeEnum arguments. Inj_Main_MAP_TableA further down passes the same
                    // trio but reads a different property.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
                                                                nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Side B mirrors side A exactly: same trio, with its own legacy property and
                    // nameof name.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
                                                                nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The legacy TPS tables differ from the legacy MAP tables only in the middle
                    // argument, M_10 instead of M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
                                                                nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Side B of the legacy TPS table, with the same M_1, M_10, M_1000 trio as side
                    // A.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
                                                                nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }

                    // The legacy auxiliary RPM table passes M_1, M_1, M_10, so its last argument
                    // differs from the main fuel tables above.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
                                                                nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }

                    // The current main MAP table A reads Inj_MainMap_A_Table, not the legacy
                    // property. Each type is chosen on its own, so requesting this one never sends
                    // the legacy table.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table,
                                                                nameof(Ajuste.InjTables.Inj_MainMap_A_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Side B matches side A with M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table,
                                                                nameof(Ajuste.InjTables.Inj_MainMap_B_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The current main TPS table A has the same trio as its legacy counterpart,
                    // M_1, M_10, M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table,
                                                                nameof(Ajuste.InjTables.Inj_MainTps_A_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Side B of the main TPS table mirrors side A.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table,
                                                                nameof(Ajuste.InjTables.Inj_MainTps_B_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The TPS idle table passes M_1 in both of the first two positions and M_1000
                    // last.
                    case RamParameterType.Inj_TPSIdle_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table,
                                                                nameof(Ajuste.InjTables.Inj_TpsIdle_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }

                    // The auxiliary MAP table keeps M_1000 in the middle, like the main MAP
                    // tables, but ends in M_10 instead of M_1000.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table,
                                                                nameof(Ajuste.InjTables.Inj_AuxMap_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The auxiliary TPS table passes M_1, M_10, M_10.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table,
                                                                nameof(Ajuste.InjTables.Inj_AuxTps_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The engine-temperature table uses the same trio as the auxiliary TPS table.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table,
                                                                nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The air-temperature table shares the engine-temperature trio, M_1, M_10,
                    // M_10.
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table,
                                                                nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // RamParameterType Inj_FirstPulse_Table maps to the property
                    // Inj_FirtPulse_Table. The nameof string is taken from the property, so the
                    // spelling passed is the property's. It is the only injection table here
                    // ending in M_1.
                    case RamParameterType.Inj_FirstPulse_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table,
                                                                nameof(Ajuste.InjTables.Inj_FirtPulse_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                            break;
                        }
                    // The engine start table passes M_1, M_10, M_10.
                    case RamParameterType.Inj_EngineStart_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table,
                                                                nameof(Ajuste.InjTables.Inj_EngineStart_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The post-start enrichment table puts M_10 first, unlike most injection
                    // tables, which start with M_1.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table,
                                                                nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The RPM cylinder trim table passes M_1, M_1, M_10.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
                                                                nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The MAP cylinder trim puts M_1000 in the first position rather than the
                    // middle, unlike the main MAP tables.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
                                                                nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table),
                                                                    ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The time cylinder trim starts with M_100. The three trim tables differ only
                    // in their first argument: M_1, M_1000 and M_100.
                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table,
                                                                nameof(Ajuste.InjTables.Inj_CylinderTrim_Time_Table),
                                                                    ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The fast pulse table passes M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table,
                                                                nameof(Ajuste.InjTables.Inj_FastPulse_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The decay pulse table shares the fast pulse trio exactly.
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table,
                                                                nameof(Ajuste.InjTables.Inj_DecayPulse_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The dead time table A passes M_1, M_100, M_1000.
                    case RamParameterType.Inj_DeadTime_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table,
                                                                nameof(Ajuste.InjTables.Inj_DeadTime_A_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Dead time side B repeats side A's trio.
                    case RamParameterType.Inj_DeadTime_TableB:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table,
                                                                nameof(Ajuste.InjTables.Inj_DeadTime_B_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Inj_Fase passes M_1, M_1, M_10. The type and property share the name
                    // Inj_Fase, without a _Table suffix.
                    case RamParameterType.Inj_Fase:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase,
                                                                nameof(Ajuste.InjTables.Inj_Fase),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }

                    // The MAP lambda table uses the same trio as the main MAP fuel tables, M_1,
                    // M_1000, M_1000.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table,
                                                                nameof(Ajuste.InjTables.Inj_MapLambda_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The TPS lambda table matches the main TPS fuel tables with M_1, M_10,
                    // M_1000.
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table,
                                                                nameof(Ajuste.InjTables.Inj_TpsLambda_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }

                    // The closed-loop MAP table A ends in M_10, while the lambda MAP table ends in
                    // M_1000.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table,
                                                                nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // Closed-loop MAP side B mirrors side A.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table,
                                                                nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }

                    // The closed-loop TPS table A passes M_1, M_10, M_10.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table,
                                                                nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // Closed-loop TPS side B mirrors side A.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table,
                                                                nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }

                    // The lambda-limits MAP table shares the closed-loop MAP trio, M_1, M_1000,
                    // M_10.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
                                                                nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The lambda-limits TPS table shares the closed-loop TPS trio, M_1, M_10,
                    // M_10.
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
                                                                nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // RamParameterType Inj_Lambda_Time_Tbl maps to Inj_LambdaTime_Table, which
                    // passes M_1, M_100, M_1000.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table,
                                                                nameof(Ajuste.InjTables.Inj_LambdaTime_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The RPM-stage lambda table passes M_1, M_1, M_1000.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table,
                                                                nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The time-stage lambda table moves M_100 to the first position and passes
                    // M_100, M_1, M_1000.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table,
                                                                nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table),
                                                                    ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The time-limits lambda table passes M_1, M_100, M_10, so it ends in M_10
                    // rather than M_1000.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
                                                                nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // The FlexFuel main MAP table puts M_1000 first and passes M_1000, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table,
                                                                nameof(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table),
                                                                    ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The FlexFuel main TPS table passes M_10 in all three positions.
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table,
                                                                nameof(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The FlexFuel start-prime table passes M_1, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table,
                                                                nameof(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The FlexFuel fast table uses the same trio as start-prime.
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table,
                                                                nameof(Ajuste.InjTables.Inj_FlexFuel_Fast_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The FlexFuel lambda MAP table passes M_1000, M_10, M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table,
                                                                nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table),
                                                                    ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The FlexFuel lambda TPS table matches its MAP sibling except for an M_10
                    // first argument.
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table,
                                                                nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Sits in the injection region but reads from FuncTables. The region does not
                    // decide where a table comes from. It passes M_1, M_10, M_1.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table,
                                                                nameof(Ajuste.FuncTables.AutoGearbox_GearChange_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                            break;
                        }
                    // The gearbox line-pressure table passes M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table,
                                                                nameof(Ajuste.FuncTables.AutoGearbox_LinePress_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The temperature trim for line pressure shares the base line-pressure trio.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table,
                                                                nameof(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The change trim for line pressure shares the same trio, M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table,
                                                                nameof(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The accumulator table shares the line-pressure trio as well.
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table,
                                                                nameof(Ajuste.FuncTables.AutoGearbox_Accumulator_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // Passes the literal "AutoGearbox_Lockup_Table" instead of
                    // nameof(Lockup_Table). The name argument therefore differs from the property
                    // name and will not follow a rename. The trio matches the gear-change table,
                    // M_1, M_10, M_1.
                    case RamParameterType.Lockup_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table,
                                                                "AutoGearbox_Lockup_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                            break;
                        }
                    // The ProNitro injection table A passes M_1, M_1, M_1000.
                    case RamParameterType.Inj_ProN_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table,
                                                                nameof(Ajuste.InjTables.Inj_ProNitroA_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The ProNitro pressure table passes M_1, M_10, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table,
                                                                nameof(Ajuste.InjTables.Inj_ProNitroPress_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ProNitro cylinder table passes M_1, M_1, M_10.
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table,
                                                                nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }


                    // Although it sits among the injection cases, this reads from IgnTables. It
                    // passes M_1, M_1, M_10, the same trio as the ProNitro cylinder table.
                    case RamParameterType.Ign_ProN_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table,
                                                                nameof(Ajuste.IgnTables.Ign_ProNitro_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }

                    // The ProNitro stage time table passes M_1, M_1, M_100.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
                                                                nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                            break;
                        }
                    // The ProNitro stage RPM table passes M_1 in all three positions.
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
                                                                nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                            break;
                        }
                    // The ProNitro injection-off table shares the stage time trio, M_1, M_1,
                    // M_100.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table,
                                                                nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                            break;
                        }
                    // The ProNitro ignition-off table matches injection-off exactly.
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
                                                                nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                            break;
                        }


                    #endregion Injection Parameters

                    #region Ignition Parameters

                    // The legacy main ignition RPM table passes M_1, M_1, M_10.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
                                                                nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The legacy auxiliary ignition MAP table passes M_1, M_1000, M_10. The
                    // current Ign_Aux_MAP_Table further down passes the same trio.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
                                                                nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The legacy auxiliary ignition TPS table passes M_1, M_10, M_10.
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
                                                                nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The main ignition MAP table ends in M_10, while the main injection MAP table
                    // ends in M_1000.
                    case RamParameterType.Ign_Main_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table,
                                                                nameof(Ajuste.IgnTables.Ign_MainMap_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The main ignition TPS table passes M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table,
                                                                nameof(Ajuste.IgnTables.Ign_MainTps_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The current auxiliary ignition MAP table has the same trio as the main
                    // ignition MAP table.
                    case RamParameterType.Ign_Aux_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table,
                                                                nameof(Ajuste.IgnTables.Ign_AuxMap_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The auxiliary ignition TPS table matches the main ignition TPS trio.
                    case RamParameterType.Ign_Aux_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table,
                                                                nameof(Ajuste.IgnTables.Ign_AuxTps_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ignition engine-temperature table passes M_1, M_10, M_10, the same as
                    // its injection counterpart.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table,
                                                                nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ignition air-temperature table shares the engine-temperature trio.
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table,
                                                                nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ignition cylinder trim passes M_1, M_1, M_10.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table,
                                                                nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ignition time cylinder trim starts with M_100, like the injection time
                    // trim.
                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table,
                                                                nameof(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table),
                                                                    ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The dwell table passes M_1, M_100, M_1000.
                    case RamParameterType.Ign_Dwell_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table,
                                                                nameof(Ajuste.IgnTables.Ign_Dwell_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The rotary time-split MAP table passes M_1, M_1000, M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
                                                                nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The rotary time-split TPS table passes M_1, M_10, M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
                                                                nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The dwell MAP/voltage table passes M_1000, M_100, M_1000. It is the only
                    // dwell table here that starts with M_1000.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
                                                                nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table),
                                                                    ValueTypeEnum.M_1000, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The dwell RPM/voltage table matches the plain dwell table's trio, M_1,
                    // M_100, M_1000.
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
                                                                nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The energy RPM/MAP table passes M_1, M_1000, M_1, with M_1 in the last
                    // position.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table,
                                                                nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1));
                            break;
                        }
                    // RamParameterType Ign_Startup_Table maps to the property
                    // Ign_Startup_Temp_Table. The nameof string follows the property, not the
                    // type. It passes M_1, M_10, M_10.
                    case RamParameterType.Ign_Startup_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table,
                                                                nameof(Ajuste.IgnTables.Ign_Startup_Temp_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ignition FlexFuel MAP table uses the same M_1000, M_10, M_10 trio as the
                    // injection FlexFuel MAP table.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table,
                                                                nameof(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table),
                                                                    ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ignition FlexFuel TPS table passes M_10 in all three positions, like its
                    // injection counterpart.
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table,
                                                                nameof(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }


                    // The mechanical-fuel stages table passes M_1, M_1, M_10.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table,
                                                                nameof(Ajuste.IgnTables.Ign_MechFuel_Stages_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }


                    #endregion Ignition Parameters

                    #region Functions Parameters

                    // The time-based rev limiter table passes M_1, M_100, M_1.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
                                                                nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;
                        }
                    // The time timing-retard table passes M_1, M_100, M_10.
                    case RamParameterType.Time_TimingRetard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table,
                                                                nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // The time enrichment table shares the timing-retard trio.
                    case RamParameterType.Time_Enrichment_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table,
                                                                nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }


                    // The nitro RPM control table passes M_1, M_1, M_10.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table,
                                                                nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The nitro time control table puts M_100 in the middle, like the other
                    // time-based tables.
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table,
                                                                nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // The nitro speed control table shares the RPM control trio, M_1, M_1, M_10.
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table,
                                                                nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The boost RPM control table passes M_1, M_1, M_10.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table,
                                                                nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The boost time control table passes M_1, M_100, M_10.
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table,
                                                                nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // The boost speed control table passes M_1, M_1, M_10.
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table,
                                                                nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The two-step spool table passes M_1, M_1000, M_10.
                    case RamParameterType.Two_Step_Spool_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table,
                                                                nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The nitro timing-retard table passes M_1, M_1, M_10.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table,
                                                                nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The nitro enrichment MAP table passes M_1, M_1000, M_10.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table,
                                                                nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The nitro enrichment TPS table passes M_1, M_10, M_10.
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table,
                                                                nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ETC slew-control table passes M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table,
                                                                nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ETC reference-control table shares the slew-control trio.
                    case RamParameterType.ETC_Ref_Control_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table,
                                                                nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The idle target-position table passes M_1, M_10, M_10.
                    case RamParameterType.Idle_Target_Pos_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table,
                                                                nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ETC variant of the idle target position uses the same trio but reads a
                    // separate property.
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table,
                                                                nameof(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The post-start idle position table passes M_1, M_1, M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
                                                                nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The idle target RPM table passes M_1, M_10, M_1.
                    case RamParameterType.Idle_Target_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table,
                                                                nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                            break;
                        }
                    // The post-start idle RPM table passes M_1 in all three positions.
                    case RamParameterType.Idle_PostStart_RPMTable:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
                                                                nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                            break;
                        }


                    // RamParameterType Gear_Retard_Table maps to Func_GearRetard_NEW_Table, so the
                    // name passed carries the _NEW_ suffix. It passes M_1, M_1, M_10.
                    case RamParameterType.Gear_Retard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table,
                                                                nameof(Ajuste.FuncTables.Func_GearRetard_NEW_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The crankshaft time-retard value table passes M_1, M_100, M_10.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
                                                                nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // The crankshaft time-retard RPM table differs from the value table only in
                    // its last argument, M_1.
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table,
                                                                nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;
                        }
                    // The driveshaft time-retard value table (Sup variant) passes M_1, M_100,
                    // M_10.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }


                    // The Inf value variant mirrors the Sup variant's trio.
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;

                        }

                    // The driveshaft time-retard RPM table (Sup variant) passes M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;

                        }
                    // The Inf RPM variant mirrors the Sup variant.
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;

                        }


                    // The driveshaft rev-limiter RPM table passes M_1, M_100, M_1.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;

                        }
                    // RamParameterType Gear_Enrich_Table maps to Func_GearEnrich_NEW_Table, which
                    // passes M_1, M_1, M_10.
                    case RamParameterType.Gear_Enrich_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table,
                                                                nameof(Ajuste.FuncTables.Func_GearEnrich_NEW_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;

                        }
                    // The driveshaft time-retard speed table (Sup variant) passes M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;

                        }

                    // The Inf speed variant mirrors the Sup variant.
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;

                        }


                    // The driveshaft rev-limiter speed table passes M_1, M_100, M_1.
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;

                        }


                    // RamParameterType Gear_Change_Enrichment_Table maps to
                    // Func_GearChangeEnrichment_NEW_Table, which passes M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table,
                                                                nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;

                        }

                    // The nitro PWM-based enrichment table passes M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
                                                                nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;

                        }
                    // The nitro PWM-based retard table shares the enrichment trio.
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                                                                nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The crankshaft rev-limiter cut table passes M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                                                                nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;
                        }
                    // The driveshaft rev-limiter cut table matches the crankshaft cut trio.
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;
                        }
                    // The driveshaft speed-limiter cut table passes the same trio.
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                                                                nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;
                        }
                    // Passes the literal "Func_Wstgt_Target_Time_Table" rather than nameof. The
                    // name string is therefore fixed here and does not track the property
                    // Wstgt_Target_Time_Table. It passes M_1, M_100, M_1000.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table,
                                                                "Func_Wstgt_Target_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Also uses a literal name, "Func_Wstgt_DeadTime_Table". It passes M_100,
                    // M_1000, M_100, a trio no other Wstgt table here uses except the Wstgt2 dead
                    // time table.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table,
                                                                "Func_Wstgt_DeadTime_Table",
                                                                    ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
                            break;
                        }
                    // Uses the literal name "Func_Wstgt_Target_RPM_Table". It passes M_1, M_1,
                    // M_1000.
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table,
                                                                "Func_Wstgt_Target_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The general PWM output MAP control table passes M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table,
                                                                nameof(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The per-gear wastegate time tables G1 to G10 each pass M_1, M_100, M_1000,
                    // the same trio as the general wastegate time table. Unlike that table, they
                    // use nameof names.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 2 time, same trio as gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 3 time, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 4 time, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 5 time, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 6 time, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 7 time, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 8 time, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 9 time, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 10 is the last per-gear wastegate time table with a case.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The wheelie height time-retard table starts with M_10 and passes M_10,
                    // M_100, M_10.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table,
                                                                nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // The yaw-rate time-retard table shares the height trio.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table,
                                                                nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }

                    // The height time-cut table differs from height retard only in its last
                    // argument, M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table,
                                                                nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;
                        }
                    // The yaw-rate time-cut table mirrors the height cut trio.
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table,
                                                                nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table),
                                                                    ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                            break;
                        }
                    // The per-gear wastegate RPM tables G1 to G10 each pass M_1, M_1, M_1000,
                    // matching the general wastegate RPM table.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 2 RPM, same trio as gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 3 RPM, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 4 RPM, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 5 RPM, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 6 RPM, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 7 RPM, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 8 RPM, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 9 RPM, same trio.
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Gear 10 closes the per-gear wastegate RPM series.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The hard-cut RPM table passes M_1, M_10, M_1.
                    case RamParameterType.HardCut_RPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table,
                                                                nameof(Ajuste.FuncTables.HardCut_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                            break;
                        }
                    // The auxiliary pump pulse-time table passes M_1, M_10, M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table,
                                                                nameof(Ajuste.FuncTables.AuxPump_Pulse_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100));
                            break;
                        }
                    // RamParameterType LineLock_PWM_Table maps to LineLock_Press_PWM_Table, which
                    // passes M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table,
                                                                nameof(Ajuste.FuncTables.LineLock_Press_PWM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The max throttle position limit table passes M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table,
                                                                nameof(Ajuste.FuncTables.MaxThrottlePos_Limit_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }

                    // RamParameterType Gear_Change_Retard_Table maps to
                    // Gear_Change_Retard_NEW_Table. It has the same trio as the gear-change
                    // enrichment table, M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Retard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table,
                                                                nameof(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Eletro1 PWM duty engine-temperature table passes M_1, M_10, M_10.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table,
                                                                nameof(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction-control TPS/time tables 1 to 6 each pass M_10, M_100, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_1),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/time 2, same trio as table 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_2),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/time 3, same trio.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_3),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/time 4, same trio.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_4),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/time 5, same trio.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_5),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/time 6 ends the time set.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_6),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction-control TPS/RPM tables 1 to 6 each pass M_10, M_1, M_10. They
                    // differ from the time tables only in the middle argument.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/RPM 2, same trio.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/RPM 3, same trio.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/RPM 4, same trio.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/RPM 5, same trio.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction TPS/RPM 6 ends the RPM set.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // RamParameterType Tbl_TractionCtrl_TPS_Speed_1 maps to
                    // TractionCtrl_Tps_Spd_1. The speed tables pass the same M_10, M_1, M_10 trio
                    // as the RPM tables.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction speed 2 maps to TractionCtrl_Tps_Spd_2.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction speed 3 maps to TractionCtrl_Tps_Spd_3.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction speed 4 maps to TractionCtrl_Tps_Spd_4.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction speed 5 maps to TractionCtrl_Tps_Spd_5.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction speed 6 is the last of the three six-table traction sets.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6,
                                                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }

                    // RamParameterType FlexFuel_WsgtControl_Table maps to FlexFuel_Wsgt_Table,
                    // which passes M_1, M_10, M_1000.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table,
                                                            nameof(Ajuste.FuncTables.FlexFuel_Wsgt_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The FlexFuel general PWM table ends in M_10 instead of M_1000.
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table,
                                                            nameof(Ajuste.FuncTables.FlexFuel_GenPwm_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The FlexFuel max-pressure alert table shares the FlexFuel wastegate trio,
                    // M_1, M_10, M_1000.
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table,
                                                            nameof(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                            break;
                        }

                    // The second nitro stage's RPM control table matches the first stage's trio,
                    // M_1, M_1, M_10.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table,
                                                            nameof(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro2 speed control table passes the same trio as Nitro2 RPM.
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table,
                                                            nameof(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro2 time control table passes M_1, M_100, M_10, like the first nitro
                    // time table.
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table,
                                                            nameof(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro2 timing-retard table passes M_1, M_1, M_10. The property is
                    // spelled Nitro2_Timingretard_Table, and nameof uses that spelling.
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table,
                                                            nameof(Ajuste.FuncTables.Nitro2_Timingretard_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro2 enrichment MAP table passes M_1, M_1000, M_10.
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table,
                                                            nameof(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro2 enrichment TPS table passes M_1, M_10, M_10.
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table,
                                                            nameof(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro2 PWM-based enrichment table passes M_1, M_10, M_10. The property
                    // name has no _Table suffix.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment,
                                                            nameof(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro2 PWM-based retard table shares the enrichment trio.
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard,
                                                            nameof(Ajuste.FuncTables.Nitro2_PwmBased_Retard),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }

                    // The VVTI intake MAP target table puts M_1000 first and passes M_1000, M_1,
                    // M_10.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table,
                                                            nameof(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table),
                                                                ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The VVTI intake TPS target table passes M_10, M_1, M_10.
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table,
                                                            nameof(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The VVTI exhaust MAP target table mirrors the intake MAP trio. The
                    // identifiers spell it Exaust.
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table,
                                                            nameof(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table),
                                                                ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The VVTI exhaust TPS target table mirrors the intake TPS trio.
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table,
                                                            nameof(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table),
                                                                ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }

                    // The wastegate target speed table passes M_1, M_1, M_1000, the same as the
                    // wastegate RPM tables.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table,
                                                            nameof(Ajuste.FuncTables.Wstgt_Target_Speed_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }


                    #region New Table Control

                    // The second wastegate controller's RPM table uses the literal name
                    // "Func_Wstgt2_Target_RPM_Table" and the same M_1, M_1, M_1000 trio as the
                    // first controller.
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table,
                                                                "Func_Wstgt2_Target_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The Wstgt2 time table uses the literal "Func_Wstgt2_Target_Time_Table" and
                    // passes M_1, M_100, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table,
                                                                "Func_Wstgt2_Target_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Unlike its Wstgt2 RPM and time siblings, the speed table takes its name from
                    // nameof. It passes M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table,
                                                            nameof(Ajuste.FuncTables.Wstgt2_Target_Speed_Table),
                                                                ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The Wstgt2 dead time table uses the literal "Func_Wstgt2_DeadTime_Table" and
                    // the same M_100, M_1000, M_100 trio as the first controller's dead time
                    // table.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table,
                                                                "Func_Wstgt2_DeadTime_Table",
                                                                    ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
                            break;
                        }
                    // The Wstgt2 per-gear time tables G1 to G10 each pass M_1, M_100, M_1000 with
                    // nameof names.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 2 time, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 3 time, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 4 time, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 5 time, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 6 time, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 7 time, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 8 time, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 9 time, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 10 closes the second controller's time series.
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The Wstgt2 per-gear RPM tables G1 to G10 each pass M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 2 RPM, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 3 RPM, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 4 RPM, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 5 RPM, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 6 RPM, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 7 RPM, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 8 RPM, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 9 RPM, same trio.
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // Wstgt2 gear 10 ends the second controller's RPM series.
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The ALS opening table passes M_1, M_1, M_10.
                    case RamParameterType.ALS_Opening_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table,
                                                                nameof(Ajuste.FuncTables.ALS_Opening_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The hard-cut gear table passes M_1 in all three positions, unlike the
                    // hard-cut RPM table's M_1, M_10, M_1.
                    case RamParameterType.HardCut_Gear_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table,
                                                                nameof(Ajuste.FuncTables.HardCut_Gear_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                            break;
                        }

                    // Passes the literal "Alert_MinOilPress_RPM_Table", which is not the property
                    // name Alerts_MinOilPress_RPM_Table. Renaming the property leaves this string
                    // as it is. It passes M_1, M_1, M_1000.
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table,
                                                                "Alert_MinOilPress_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }

                    // From here the EGate tables pass literal names that differ from the property
                    // names. For example, Egate_Target_RPM_Table goes out as
                    // "Func_EGate_RPM_Table". It passes M_1, M_1, M_1000.
                    case RamParameterType.Egate_Tar_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table,
                                                                "Func_EGate_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The EGate target time table uses the literal "Func_EGate_Target_Time_Table"
                    // and passes M_1, M_100, M_1000.
                    case RamParameterType.Egate_Tar_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table,
                                                                "Func_EGate_Target_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The EGate target speed table uses the literal
                    // "Func_EGate_Target_Speed_Table" and passes M_1, M_1, M_1000.
                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table,
                                                                "Func_EGate_Target_Speed_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The EGate TPS correction table uses the literal
                    // "Func_Egate_Correction_TPS_Table" with a lower-case g, unlike the other
                    // EGate literals. It passes M_1, M_10, M_10.
                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Correction_TPS_Table,
                                                                "Func_Egate_Correction_TPS_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EGate per-gear time tables G1 to G10 each pass M_1, M_100, M_1000 under
                    // literal "Func_EGate_Target_Gear_N_Time_Table" names.
                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table,
                                                                "Func_EGate_Target_Gear_1_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 2 time, same trio and literal pattern.
                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table,
                                                                "Func_EGate_Target_Gear_2_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 3 time, same trio.
                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table,
                                                                "Func_EGate_Target_Gear_3_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 4 time, same trio.
                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table,
                                                                "Func_EGate_Target_Gear_4_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 5 time, same trio.
                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table,
                                                                "Func_EGate_Target_Gear_5_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 6 time, same trio.
                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table,
                                                                "Func_EGate_Target_Gear_6_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 7 time, same trio.
                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table,
                                                                "Func_EGate_Target_Gear_7_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 8 time, same trio.
                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table,
                                                                "Func_EGate_Target_Gear_8_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 9 time, same trio.
                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table,
                                                                "Func_EGate_Target_Gear_9_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 10 ends the EGate time series.
                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table,
                                                                "Func_EGate_Target_Gear_10_Time_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                            break;
                        }
                    // The EGate per-gear RPM tables G1 to G10 each pass M_1, M_1, M_1000 under
                    // literal "Func_EGate_Target_Gear_N_RPM_Table" names.
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table,
                                                                "Func_EGate_Target_Gear_1_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 2 RPM, same trio.
                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table,
                                                                "Func_EGate_Target_Gear_2_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 3 RPM, same trio.
                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table,
                                                                "Func_EGate_Target_Gear_3_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 4 RPM, same trio.
                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table,
                                                                "Func_EGate_Target_Gear_4_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 5 RPM, same trio.
                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table,
                                                                "Func_EGate_Target_Gear_5_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 6 RPM, same trio.
                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table,
                                                                "Func_EGate_Target_Gear_6_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 7 RPM, same trio.
                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table,
                                                                "Func_EGate_Target_Gear_7_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 8 RPM, same trio.
                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table,
                                                                "Func_EGate_Target_Gear_8_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 9 RPM, same trio.
                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table,
                                                                "Func_EGate_Target_Gear_9_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }
                    // EGate gear 10 ends the EGate RPM series.
                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table,
                                                                "Func_EGate_Target_Gear_10_RPM_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                            break;
                        }

                    // The EGate controller target-position RPM table passes a literal name with a
                    // "Func_" prefix and the trio M_1, M_1, M_100.
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM,
                                                                "Func_EGateCtrl_Target_Position_RPM",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                            break;
                        }

                    // The first EGate controller's flow table uses a literal name and passes M_1,
                    // M_100, M_100.
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table,
                                                                "Func_EGate1Ctrl_Flow_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100));
                            break;
                        }
                    // The second EGate controller's flow table mirrors the first, with its own
                    // literal name.
                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table,
                                                                "Func_EGate2Ctrl_Flow_Table",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100));
                            break;
                        }


                    // The ETC opening tables, GN followed by G1 to G10, each pass M_1, M_10, M_10
                    // and use nameof names. There are eleven of them because GN comes before the
                    // numbered gears.
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_GN_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 1, same trio as GN.
                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G1_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 2, same trio.
                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G2_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 3, same trio.
                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G3_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 4, same trio.
                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G4_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 5, same trio.
                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G5_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 6, same trio.
                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G6_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 7, same trio.
                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G7_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 8, same trio.
                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G8_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 9, same trio.
                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G9_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // ETC open gear 10 is the last ETC opening table.
                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table,
                                                                nameof(Ajuste.FuncTables.ETC_Open_G10_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }

                    // Passes the literal "EGate_PosInit_Target_Tbl", which ends in _Tbl while the
                    // property ends in _Table. It passes M_1, M_1000, M_100.
                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table,
                                                                "EGate_PosInit_Target_Tbl",
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
                            break;
                        }
                    case RamParameterType.EGate_P_Var_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table,
                                                                "EGate_P_Var_Tbl",
                                                                    ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.EGate_I_Var_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table,
                                                                "EGate_I_Var_Tbl",
                                                                    ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                            break;
                        }
                    // The D table completes the three with the same trio.
                    case RamParameterType.EGate_D_Var_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table,
                                                                "EGate_D_Var_Tbl",
                                                                    ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                            break;
                        }


                    // The Nitro2 MAP control table passes M_1, M_1000, M_10.
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro1 MAP control table mirrors Nitro2, although its case is listed
                    // second.
                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }



                    // The per-gear boost time tables G1 to G10 each pass M_1, M_100, M_10, the
                    // same trio as the general boost time table.
                    case RamParameterType.Boost_Gear1_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear1_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 2 time, same trio.
                    case RamParameterType.Boost_Gear2_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear2_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 3 time, same trio.
                    case RamParameterType.Boost_Gear3_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear3_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 4 time, same trio.
                    case RamParameterType.Boost_Gear4_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear4_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 5 time, same trio.
                    case RamParameterType.Boost_Gear5_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear5_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 6 time, same trio.
                    case RamParameterType.Boost_Gear6_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear6_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 7 time, same trio.
                    case RamParameterType.Boost_Gear7_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear7_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 8 time, same trio.
                    case RamParameterType.Boost_Gear8_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear8_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 9 time, same trio.
                    case RamParameterType.Boost_Gear9_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear9_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 10 ends the boost time series.
                    case RamParameterType.Boost_Gear10_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear10_Time_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }

                    // The per-gear boost RPM tables G1 to G10 each pass M_1, M_1, M_10, the same
                    // trio as the general boost RPM table.
                    case RamParameterType.Boost_Gear1_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear1_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 2 RPM, same trio.
                    case RamParameterType.Boost_Gear2_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear2_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 3 RPM, same trio.
                    case RamParameterType.Boost_Gear3_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear3_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 4 RPM, same trio.
                    case RamParameterType.Boost_Gear4_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear4_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 5 RPM, same trio.
                    case RamParameterType.Boost_Gear5_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear5_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 6 RPM, same trio.
                    case RamParameterType.Boost_Gear6_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear6_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 7 RPM, same trio.
                    case RamParameterType.Boost_Gear7_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear7_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 8 RPM, same trio.
                    case RamParameterType.Boost_Gear8_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear8_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 9 RPM, same trio.
                    case RamParameterType.Boost_Gear9_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear9_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Boost gear 10 ends the boost RPM series.
                    case RamParameterType.Boost_Gear10_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Boost_Gear10_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }

                    // The Nitro1 per-gear RPM tables G1 to G10 each pass M_1, M_1, M_10.
                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 2 RPM, same trio.
                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 3 RPM, same trio.
                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 4 RPM, same trio.
                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 5 RPM, same trio.
                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 6 RPM, same trio.
                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 7 RPM, same trio.
                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 8 RPM, same trio.
                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 9 RPM, same trio.
                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 10 ends the Nitro1 RPM series.
                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }

                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The Nitro2 per-gear RPM tables pass M_1, M_1, M_10, the same trio as the
                    // Nitro1 series.
                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 3 RPM, same trio.
                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 4 RPM, same trio.
                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 5 RPM, same trio.
                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 6 RPM, same trio.
                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 7 RPM, same trio.
                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 8 RPM, same trio.
                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 9 RPM, same trio.
                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 10 ends the Nitro2 RPM series.
                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }

                    // The Nitro1 per-gear time tables G1 to G10 each pass M_1, M_100, M_10. The
                    // properties use upper-case TIME, and nameof passes that spelling.
                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 2 time, same trio.
                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 3 time, same trio.
                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 4 time, same trio.
                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 5 time, same trio.
                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 6 time, same trio.
                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 7 time, same trio.
                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 8 time, same trio.
                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 9 time, same trio.
                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro1 gear 10 ends the Nitro1 time series.
                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }

                    // The Nitro2 per-gear time tables G1 to G10 each pass M_1, M_100, M_10,
                    // matching the Nitro1 time tables.
                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 2 time, same trio.
                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 3 time, same trio.
                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 4 time, same trio.
                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 5 time, same trio.
                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 6 time, same trio.
                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 7 time, same trio.
                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 8 time, same trio.
                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 9 time, same trio.
                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro2 gear 10 ends the Nitro2 time series.
                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table,
                                                                nameof(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                            break;
                        }

                    // The EV torque pedal-position table passes M_1, M_10, M_10.
                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_PedalPos_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_PedalPos_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EV torque RPM table passes M_1, M_1, M_10.
                    case RamParameterType.EV_Torque_RPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_RPM_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EV torque speed table shares the RPM trio.
                    case RamParameterType.EV_Torque_Speed_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_Speed_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_Speed_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EV torque open battery-voltage table passes M_1, M_10, M_10.
                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EV torque battery SOC table shares the battery-voltage trio.
                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_BatterySOC_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_BatterySOC_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EV torque open cell-voltage table passes M_1, M_1, M_10. It differs from
                    // the battery-voltage table in the middle argument.
                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EV torque battery-temperature table passes M_1, M_10, M_10.
                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempBattery_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_TempBattery_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EV torque inverter-temperature table shares that trio.
                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempInv_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_TempInv_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The EV torque motor-temperature table shares that trio as well.
                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempMotor_Table,
                                                                nameof(Ajuste.FuncTables.EV_Torque_TempMotor_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }

                    // The EV regen tables follow the torque tables one for one. Regen pedal
                    // position passes M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_PedalPos_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_PedalPos_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The regen RPM table passes M_1, M_1, M_10, like the torque RPM table.
                    case RamParameterType.EV_Regen_RPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_RPM_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The regen speed table shares the regen RPM trio.
                    case RamParameterType.EV_Regen_Speed_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_Speed_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_Speed_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The regen battery SOC table passes M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BatterySOC_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_BatterySOC_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The regen open cell-voltage table passes M_1, M_1, M_10.
                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The regen battery-temperature table passes M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempBattery_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_TempBattery_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The regen inverter-temperature table shares that trio.
                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempInv_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_TempInv_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The regen motor-temperature table shares that trio.
                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempMotor_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_TempMotor_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The regen brake-pressure table has no torque counterpart here. The property
                    // is spelled EV_Regen_BrakePres_Table. It passes M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BrakePres_Table,
                                                                nameof(Ajuste.FuncTables.EV_Regen_BrakePres_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }

                    // The EV torque PWM output table passes M_1, M_10, M_10.
                    case RamParameterType.EV_TorquePWMOut_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_TorquePWMOut_Table,
                                                                nameof(Ajuste.FuncTables.EV_TorquePWMOut_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The MAF limit RPM table passes M_1, M_1, M_10.
                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_RPM_Table,
                                                                nameof(Ajuste.FuncTables.MAF_Lim_RPM_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                            break;
                        }
                    // The MAF limit TPS table passes M_1, M_10, M_10.
                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_TPS_Table,
                                                                nameof(Ajuste.FuncTables.MAF_Lim_TPS_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The MAF limit MAP table passes M_1, M_1000, M_10, with the same middle
                    // argument as the other MAP-based tables.
                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_MAP_Table,
                                                                nameof(Ajuste.FuncTables.MAF_Lim_MAP_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                            break;
                        }

                    // The ETC opening slew-rate table passes M_1, M_10, M_10.
                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Open_Table,
                                                                nameof(Ajuste.FuncTables.ETC_SlewRate_Open_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }
                    // The ETC closing slew-rate table mirrors the opening table but reads its own
                    // property.
                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Close_Table,
                                                                nameof(Ajuste.FuncTables.ETC_SlewRate_Close_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                            break;
                        }

                    #endregion
                    #endregion Functions Parameters
                    #region LEDS_BAR Parameters

                    // The LED configuration block comes from LedsConfigGetBuffer rather than from
                    // a table call.
                    case RamParameterType.LedsConfig:
                        {
                            buffer.Add(LedsConfigGetBuffer());
                            break;
                        }

                    // The LED bar colour table passes M_1 in all three positions.
                    case RamParameterType.LedBar_Color_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table,
                                                                nameof(Ajuste.FuncTables.LedBar_Color_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                            break;
                        }
                    // RamParameterType LedBar_RPM_Tbl maps to LedBar_RPM_NEW_Table. Like the
                    // colour table, it passes M_1 in all three positions.
                    case RamParameterType.LedBar_RPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table,
                                                                nameof(Ajuste.FuncTables.LedBar_RPM_NEW_Table),
                                                                    ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                            break;
                        }

                    #endregion LEDS_BAR Parameters
                    #region Security Parameters

                    // The security configuration is a single block from SecurityConfigGetBuffer.
                    case RamParameterType.SecurityConfig:
                        {
                            buffer.Add(SecurityConfigGetBuffer());
                            break;
                        }

                    #endregion Security Parameters



                    #region Datalogger VELNOTOR Parameters

                    // FTManager_DataloggerSettings uses DataloggerFTManagerSettingsGetBuffer,
                    // which is a different builder from the one used for LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings:
                        {
                            buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                            break;
                        }


                    #endregion Datalogger VELNOTOR Parameters

                    // Any RamParameterType without a case above ends here. The result becomes null
                    // rather than an empty ByteArray, so callers can tell an unhandled type from a
                    // handled one.
                    default:
                        {
                            buffer = null;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure with the parameter name in the message and keeps the original
                // as InnerException. For example, an overflow in InjFastAdjustA surfaces as
                // "GetBuffer error in InjFastAdjustA". Whatever had already been appended is
                // discarded, because nothing is returned on this path.
                Exception exception = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                throw exception;
            }

            // Returns the filled buffer for a handled type, or null from the default branch.
            return buffer;
        }

        #endregion Public
    }
}
