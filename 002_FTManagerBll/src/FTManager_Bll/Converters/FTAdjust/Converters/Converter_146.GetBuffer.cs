/*
 * Builds the byte buffer for one RAM parameter by switching on RamParameterType and passing the
 * matching part of Ajuste to a helper that serializes it. Configuration blocks each have their own
 * helper, input and output sensors go through InSensorGetBuffer and OutSensorGetBuffer, and tables
 * go through EcuTableGetBuffer with a name string and three EcuTable.ValueTypeEnum arguments. The
 * three fast-adjust values are instead scaled and converted to Int16 inline. Each result is added
 * to one fresh ByteArray, so in a case with several calls the call order sets the buffer layout.
 * Parameter types without a case return null, and any exception thrown while building is rethrown
 * wrapped, with the parameter name in its message.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using System;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_146 : IConverter
    {
        /// <summary>
        /// Returns a new ByteArray on every call, so repeated calls for the same parameter never
        /// share or pile up bytes, and each result reflects the values in Ajuste at the moment of
        /// the call. A null return means the switch has no case for the type. Callers can tell that
        /// apart from a failure, which always arrives as an exception.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Declared before the try so the return after the try/catch can use it. Every case
            // except default adds to it, and default replaces it with null.
            ByteArray buffer = new ByteArray();
            // All the work, from the helpers to the Int16 conversions, runs inside this try.
            // Whatever a helper throws, the caller gets one wrapped exception that names the
            // parameter.
            try
            {
                // Each case serves exactly one RamParameterType and never falls through, so the
                // order of the cases has no effect on the result. A new parameter type needs its
                // own case here; without one it reaches default and the method returns null.
                switch (ramParameter)
                {
                    // The engine configuration buffer is exactly what ConfigGetBuffer returns.
                    // Nothing is added before or after it.
                    case RamParameterType.EngineConfig:
                        {
                            buffer.Add(ConfigGetBuffer());
                            break;
                        }
                    // Thirty-two output configurations are serialized into one buffer, one after
                    // another. The order is not alphabetical: A1 to A8, B1 to B8, C1 to C4, then
                    // A9 to A16, then C5 to C8. Each call adds to the same buffer, so this call
                    // order decides where each output lands, and moving a line shifts every output
                    // after it.
                    case RamParameterType.OutputConfig:
                        {
                            // OutSensorGetBuffer gets each output's configuration together with a
                            // name string equal to that member's name, for example Config_A1 with
                            // "Config_A1". The string is written out by hand, so renaming the
                            // member leaves it unchanged.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                            // The B outputs follow straight after A8, taking positions 9 to 16 of
                            // the 32 entries.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                            // Only C1 to C4 come here, at positions 17 to 20. C5 to C8 come at the
                            // very end of the block.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                            // A9 to A16 follow C4, not A8, so output A9 sits at position 21 of the
                            // 32 entries and A16 at position 28.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                            // The last four entries, positions 29 to 32, are C5 to C8.
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                            buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                            // The 32 entries are added back to back. This method adds no count or
                            // separator between them.
                            break;
                        }
                    // Input sensors are handled one at a time: each has its own parameter type and
                    // its own buffer, while the outputs above go out as one block. Sensor1Config
                    // reads Config_In_1, and the same one-to-one numbering continues through
                    // Sensor20Config.
                    case RamParameterType.Sensor1Config:
                        {
                            // InSensorGetBuffer gets the input's configuration and a name string
                            // that matches the member, the same way OutSensorGetBuffer does for
                            // outputs.
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                            break;
                        }
                    // Same pattern as Sensor1Config. The number in the enum case, the Config_In
                    // member and the name string must all agree.
                    case RamParameterType.Sensor2Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                            break;
                        }
                    case RamParameterType.Sensor3Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                            break;
                        }
                    case RamParameterType.Sensor4Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                            break;
                        }
                    case RamParameterType.Sensor5Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                            break;
                        }
                    case RamParameterType.Sensor6Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                            break;
                        }
                    case RamParameterType.Sensor7Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                            break;
                        }
                    case RamParameterType.Sensor8Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                            break;
                        }
                    // Sensor9Config onward continues the same mapping; only the index changes.
                    case RamParameterType.Sensor9Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                            break;
                        }
                    case RamParameterType.Sensor10Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                            break;
                        }
                    case RamParameterType.Sensor11Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                            break;
                        }
                    case RamParameterType.Sensor12Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                            break;
                        }
                    case RamParameterType.Sensor13Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                            break;
                        }
                    case RamParameterType.Sensor14Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                            break;
                        }
                    case RamParameterType.Sensor15Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                            break;
                        }
                    case RamParameterType.Sensor16Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                            break;
                        }
                    case RamParameterType.Sensor17Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                            break;
                        }
                    case RamParameterType.Sensor18Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                            break;
                        }
                    case RamParameterType.Sensor19Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                            break;
                        }
                    // Sensor20Config with Config_In_20 is the last input sensor case.
                    case RamParameterType.Sensor20Config:
                        {
                            buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                            break;
                        }
                    // The interface, dashboard, CAN, sensor-settings and datalogger cases each
                    // call one helper with no arguments, so the data comes from the helper itself
                    // rather than from this method. The helper's output is added unchanged.
                    case RamParameterType.InterfaceConfig:
                        {
                            buffer.Add(InterfaceGetBuffer());
                            break;
                        }
                    // The three secondary dashboards use three separate helpers and three
                    // parameter types, not one helper with an index.
                    case RamParameterType.Dashboard_Secondary_1:
                        {
                            // Dashboard_Secondary_1 gets only DashSecondary_1_GetBuffer's output.
                            // The other two dashboards are never included in its buffer.
                            buffer.Add(DashSecondary_1_GetBuffer());
                            break;
                        }
                    case RamParameterType.Dashboard_Secondary_2:
                        {
                            buffer.Add(DashSecondary_2_GetBuffer());
                            break;
                        }
                    case RamParameterType.Dashboard_Secondary_3:
                        {
                            buffer.Add(DashSecondary_3_GetBuffer());
                            break;
                        }
                    // The CAN settings buffer is whatever CanSettingsGetBuffer returns. If it
                    // throws, the catch below wraps the exception under the name CanSettings.
                    case RamParameterType.CanSettings:
                        {
                            buffer.Add(CanSettingsGetBuffer());
                            break;
                        }
                    case RamParameterType.SensorsSettings:
                        {
                            // SensorsSettings differs from the per-sensor cases above. It comes
                            // from one argument-free helper, not from a Config_In member.
                            buffer.Add(SensorsSettingsGetBuffer());
                            break;
                        }
                    // LogConfig is served by DataloggerGetBuffer. FTManager_DataloggerSettings
                    // near the end of the switch uses a different helper,
                    // DataloggerFTManagerSettingsGetBuffer.
                    case RamParameterType.LogConfig:
                        {
                            buffer.Add(DataloggerGetBuffer());
                            break;
                        }
                    // The fast-adjust value is divided by 0.1 and converted with Convert.ToInt16,
                    // which rounds to the nearest integer and sends exact halves to the even
                    // neighbour. For example, 2.5 gives about 25 and is stored as 25, and -1.3 is
                    // stored as -13. Int16 only holds -32768 to 32767, so values beyond roughly
                    // ±3276.7 make Convert throw OverflowException, which the catch then wraps.
                    case RamParameterType.InjFastAdjustA:
                        {
                            // The quotient of a division by 0.1 can land slightly off the whole
                            // number. Rounding, rather than truncating, is what keeps a result
                            // that should be 25 at 25 instead of 24.
                            buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A/0.1));
                            break;
                        }
                    // InjFastAdjustB uses the same 0.1 step as InjFastAdjustA. A value of 0.04
                    // gives about 0.4 and is stored as 0, so any change smaller than half a step
                    // is lost.
                    case RamParameterType.InjFastAdjustB:
                        {
                            buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                            break;
                        }
                    // The ignition fast adjust comes from IgnTables, not InjTables, but gets the
                    // same 0.1 scaling, rounding and Int16 range limit as the two injection
                    // values.
                    case RamParameterType.IgnFastAdjust:
                        {
                            buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust/0.1));
                            break;
                        }
                    #region Engine Table
                    // Each table case passes the table object, a name string and three
                    // EcuTable.ValueTypeEnum arguments chosen for that table. Every A/B pair in
                    // this switch gets identical arguments, and so does every Sup/Inf pair.
                    // Argument position matters, as the MAP cylinder trim case shows.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        {
                            // M_1, M_1000, M_1000 is also used for table B, for the current main
                            // MAP tables and for Inj_MapLambda_Table.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The TPS-based main tables differ from the MAP-based ones only in the second
                    // argument: M_10 instead of M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // M_1, M_1, M_10 is also used for Inj_Fase, Inj_CylinderTrim_Rpm_Table,
                    // Ign_MainRpmTable_Legacy and several FuncTables tables.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The current main tables pass the same arguments as their _Legacy
                    // counterparts. Only the table object and the name string differ.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_Main_MAP_TableB:
                        {
                            // Table B has its own parameter type, so A and B are always serialized
                            // into separate buffers and never together.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_Main_TPS_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_Main_TPS_TableB:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // Inj_TpsIdle_Table passes M_1 in the second position, where the main TPS
                    // tables pass M_10. Its other two arguments are the same as theirs.
                    case RamParameterType.Inj_TPSIdle_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The auxiliary injection tables end with M_10, while the main injection
                    // tables end with M_1000.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Inj_Aux_TPS_Table:
                        {
                            // AuxTps, AuxEngTemp and AuxAirTemp all pass M_1, M_10, M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // Inj_FirtPulse_Table is the only injection table in this switch whose last
                    // argument is M_1. The name string uses the same spelling as the member.
                    case RamParameterType.Inj_FirstPulse_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // Inj_EngineStart_Table passes M_1, M_10, M_10, which differs from the
                    // first-pulse table only in the last argument.
                    case RamParameterType.Inj_EngineStart_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The post-start enrichment table passes M_10 first, as the fast and decay
                    // pulse tables do. Most injection tables pass M_1 there.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // M_1000 sits in the first position here, where the MAP-based injection tables
                    // above put it second. Matching arguments by value alone is therefore not
                    // enough; their position carries meaning too.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The fast and decay pulse tables share the set M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The dead time tables pass M_100 second, as Inj_LambdaTime_Table and
                    // Ign_Dwell_Table do further down.
                    case RamParameterType.Inj_DeadTime_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_DeadTime_TableB:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_Fase:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The lambda tables by MAP and by TPS pass the same arguments as the main MAP
                    // and TPS fuel tables.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The lambda limit tables differ from the lambda target tables only in the
                    // last argument: M_10 instead of M_1000.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The lambda time, RPM stage and time stage tables all end with M_1000. Only
                    // their first two arguments tell them apart.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The time stage table passes M_100 first and the RPM stage table passes M_1
                    // first. Their other two arguments match.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The time limits table ends with M_10 like the other lambda limit tables, and
                    // keeps the M_100 second argument of Inj_LambdaTime_Table.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The cases that follow read in turn from InjTables, IgnTables and FuncTables.
                    // Which object a table comes from depends only on the member named in the
                    // call, not on the enum name.
                    case RamParameterType.Inj_ProN_TableA:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The Press and Cylinder tables end with M_10. Inj_ProNitroA_Table ends with
                    // M_1000.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // This ignition table is read from IgnTables even though it sits among the
                    // injection-related cases. Its place in the switch has no effect on the
                    // result.
                    case RamParameterType.Ign_ProN_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        {
                            // Func_ProNitroStagesRPM_Table is one of four tables that pass M_1 in
                            // all three positions. The others are Func_IdlePostStartRPM_Table and
                            // the two LedBar tables.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // The Inj_Off and Ign_Off tables pass M_1, M_1, M_100, the same as
                    // Func_ProNitroStagesTime_Table.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    // The legacy ignition tables end with M_10, like the main and auxiliary
                    // ignition tables that follow.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The main and auxiliary ignition tables pass M_1, M_1000, M_10 for MAP and
                    // M_1, M_10, M_10 for TPS.
                    case RamParameterType.Ign_Main_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Ign_Main_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Ign_Aux_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Ign_Aux_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // Ign_AuxEngTemp_Table and Ign_AuxAirTemp_Table pass the same set as their
                    // injection counterparts.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // Ign_CylinderTrim_Table passes M_1, M_1, M_10, like
                    // Inj_CylinderTrim_Rpm_Table and unlike the MAP cylinder trim.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The dwell tables end with M_1000 and pass M_100 second. Most of the
                    // surrounding ignition tables end with M_10.
                    case RamParameterType.Ign_Dwell_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The rotary time split tables pass the same arguments as Ign_MainMap_Table
                    // and Ign_MainTps_Table.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // This table and Inj_CylinderTrim_Map_Table are the only two in the switch
                    // with M_1000 in the first position.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The energy table is the only ignition table here whose last argument is M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // The case is Ign_Startup_Table, but the member read is
                    // Ign_Startup_Temp_Table. When tracing a table, search for the member name
                    // rather than the case name.
                    case RamParameterType.Ign_Startup_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // From here on the tables come from FuncTables. Each name string is written
                    // out per case, not derived from the member, so renaming a member leaves the
                    // string sent to the helper unchanged.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        {
                            // The time-based tables pass M_100 second. This one ends with M_1,
                            // while the timing retard and enrichment tables by time end with M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.Time_TimingRetard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Time_Enrichment_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The nitro control tables use one set per axis: the RPM and speed tables pass
                    // M_1, M_1, M_10, and the time table passes M_1, M_100, M_10.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The boost control tables pass exactly the same arguments as the nitro
                    // control tables.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // Func_TwoStepSpool_Table passes M_1, M_1000, M_10, the same as
                    // Ign_MainMap_Table.
                    case RamParameterType.Two_Step_Spool_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // Nitro timing retard passes M_1, M_1, M_10, the same as the nitro RPM and
                    // speed control tables.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The nitro enrichment tables pass the ignition MAP and TPS sets: M_1, M_1000,
                    // M_10 for MAP and M_1, M_10, M_10 for TPS.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The ETC slew and reference tables share M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.ETC_Ref_Control_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The four idle tables differ in their second and third arguments: target
                    // position M_10/M_10, post-start position M_1/M_10, target RPM M_10/M_1, and
                    // post-start RPM M_1/M_1.
                    case RamParameterType.Idle_Target_Pos_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Idle_Target_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.Idle_PostStart_RPMTable:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.Gear_Retard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // Every CrkShf and DrvShf table passes M_100 second. Those with Value in the
                    // name end with M_10; those with RPM or Speed end with M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        {
                            // The crankshaft RPM retard table ends with M_1, while the crankshaft
                            // value retard table ends with M_10.
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // Each Sup/Inf pair gets identical arguments and differs only in the table
                    // object and the name string.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // The RPM rev limiter passes the same M_1, M_100, M_1 as the RPM retard tables
                    // above.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // Gear enrichment passes M_1, M_1, M_10, like Gear_Retard_Table. The gear
                    // change tables pass M_100 second.
                    case RamParameterType.Gear_Enrich_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // Gear change enrichment passes M_100 second, where Func_GearEnrich_Table
                    // passes M_1.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // All three RevLim and SpdLim cut tables pass M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // The string passed is "Func_Wstgt_Target_Time_Table", with a Func_ prefix
                    // that the member name lacks. The helper receives the string exactly as
                    // written.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // M_100 first with M_1000 second is a combination no other case in this switch
                    // uses.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    // The name string for Wstgt_Target_RPM_Table also carries the Func_ prefix.
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // GenPwmOut_Map_Ctrl_Table passes M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The per-gear Wstgt tables come in two sets of six. The time tables here pass
                    // M_1, M_100, M_1000 like Wstgt_Target_Time_Table, and the RPM tables further
                    // down pass M_1, M_1, M_1000 like Wstgt_Target_RPM_Table.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The wheelie tables pass M_10 first and M_100 second. The retard tables end
                    // with M_10 and the cut tables end with M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The Height and Yawrate variants of each wheelie table get identical
                    // arguments.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // Gears 1 to 6 map one to one to Wstgt_Target_Gear_N_RPM_Table, all with the
                    // same three arguments.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                            break;
                        }
                    // The hard cut RPM table passes M_10 second and M_1 last.
                    case RamParameterType.HardCut_RPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // The aux pump pulse time table is the only one here ending with M_100 that
                    // passes M_10 second.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                            break;
                        }
                    case RamParameterType.LineLock_PWM_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The MaxThrottlePos and Gear_Change_Retard tables share M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Gear_Change_Retard_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // Eletro1_PWM_Duty_EngTemp_Table passes M_1, M_10, M_10.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // Traction control has three families of six tables, and every one passes M_10
                    // first and M_10 last. The time tables pass M_100 second, while the RPM and
                    // speed tables pass M_1 there.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }

                    // All six RPM traction tables pass M_10, M_1, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    // The speed cases are named TPS_Speed_N but read members named
                    // TractionCtrl_Tps_Spd_N. The numbers match one to one.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                            break;
                        }
                    #endregion
                    // The LED configuration comes from a helper, while the two LedBar tables below
                    // go through EcuTableGetBuffer.
                    case RamParameterType.LedsConfig:
                        {
                            buffer.Add(LedsConfigGetBuffer());
                            break;
                        }
                    // Both LedBar tables pass M_1 in all three positions.
                    case RamParameterType.LedBar_Color_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    case RamParameterType.LedBar_RPM_Tbl:
                        {
                            buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                            break;
                        }
                    // SecurityConfigGetBuffer's output is added unchanged. Any exception it throws
                    // is wrapped like every other.
                    case RamParameterType.SecurityConfig:
                        {
                            buffer.Add(SecurityConfigGetBuffer());
                            break;
                        }
                    // These datalogger settings have their own helper, separate from the one
                    // LogConfig uses.
                    case RamParameterType.FTManager_DataloggerSettings:
                        {
                            buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                            break;
                        }
                    // Any RamParameterType without a case here lands in default, including a
                    // numeric value outside the enum.
                    default:
                        {
                            // Setting buffer to null makes the method return null instead of an
                            // empty ByteArray, so an unsupported type can be told apart from an
                            // empty buffer. No exception is raised in this case.
                            buffer = null;
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // The message names the parameter through ramParameter.ToString(), which gives the
                // enum member name, or the number for an undefined value. The original exception
                // is kept as InnerException, so its type and stack trace survive. For example, an
                // overflow in InjFastAdjustA surfaces as an Exception with the message "GetBuffer
                // error in InjFastAdjustA" whose InnerException is the OverflowException.
                Exception error = new Exception("GetBuffer error in " + ramParameter.ToString(), e);
                // Because the rethrown type is always plain Exception, callers cannot catch
                // OverflowException or another specific type directly. They have to look at
                // InnerException.
                throw error;
            }
            // Reached only when no exception was thrown. The value is either the filled buffer or
            // the null set by default.
            return buffer;
        }
    }
}
