/*
 * Serializes one selected group of adjustment settings into a ByteArray, chosen by a
 * RamParameterType value. GetBuffer switches on that value. Most cases call one of the class's own
 * builders, either a dedicated builder for a configuration block or input or output sensor block,
 * or the shared EcuTableGetBuffer with a table, a name string and three ValueTypeEnum arguments,
 * and append the result to a ByteArray created for this call. Three fast-adjust cases instead
 * divide a single number by 0.1 and append it as a 16-bit integer. Values are read from Ajuste
 * when the call runs, an unhandled parameter returns null, and any exception raised inside is
 * rethrown wrapped with the parameter's name.
 */
using System;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Adjust;
using Tables = FTManager_Bll.FTAdjust.Tables;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {
        /// <summary>
        /// Returns the bytes for one RamParameterType. A new ByteArray is built on each call, so
        /// two calls never share a buffer, and the contents reflect the Ajuste values at the moment
        /// of the call. If an Ajuste value is edited, calling again produces new bytes. Null comes
        /// back only from the default branch. Every handled case calls Add at least once, so
        /// callers should treat null as "no case for this parameter" and not as an empty payload.
        /// Any failure inside arrives as a plain Exception whose InnerException holds the original
        /// error.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Created before the try so that the object filled by the switch is the one returned
            // at the end. The default branch overwrites this local with null instead of returning
            // early, which keeps a single exit point through the return after the try. A case that
            // returned directly from inside the switch would skip that shared exit but would still
            // be covered by the catch.
            ByteArray bufferFrameArray = new ByteArray();

            // The try encloses the whole switch, so a failure in any builder, in
            // EcuTableGetBuffer, in Convert.ToInt16 or in Add itself is caught below and rethrown
            // with the parameter name. Anything already appended is lost, because control never
            // reaches the return after a throw. For the output case, an error in the 20th sensor
            // block discards the first 19 blocks as well. Callers therefore get either a complete
            // buffer, null, or an exception.
            try
            {
                // Every case ends in break and none falls through, so exactly one case runs per
                // call. Switch order does not affect which branch is chosen, so the grouping below
                // is only for reading. A RamParameterType value with no case here reaches default
                // and the caller receives null. Supporting a new parameter therefore needs its own
                // case line in this switch, whatever builder it uses.
                switch (ramParameter)
                {
                    // EngineConfig and EngineConfig_v2 are separate parameters mapped to separate
                    // builders, ConfigGetBuffer and Config_V2_GetBuffer. Neither case calls the
                    // other builder, so a request for one never includes the other's bytes. Both
                    // builders take no argument, so what they encode is decided inside them and
                    // not passed in from here.
                    case RamParameterType.EngineConfig:
                        // Add receives the builder's whole result in one call, so the returned
                        // buffer for this parameter holds that single block and nothing else.
                        bufferFrameArray.Add(ConfigGetBuffer());
                        break;
                    case RamParameterType.EngineConfig_v2:
                        bufferFrameArray.Add(Config_V2_GetBuffer());
                        break;
                    // The only case that appends more than one block. It makes 32
                    // OutSensorGetBuffer calls, each with one Ajuste.IOSensors member and a string
                    // equal to that member's name. The order is A1–A8, B1–B8, C1–C4, A9–A16,
                    // C5–C8, which is neither alphabetical nor numeric. The concatenated buffer
                    // follows this exact call order, so moving, adding or removing a line shifts
                    // the byte position of every block after it.
                    case RamParameterType.OutputConfig:
                        // The name string is a separate literal and is not derived from the
                        // member, so renaming the IOSensors member would leave "Config_A1"
                        // unchanged unless the string is edited too. The same holds for each of
                        // the 32 calls in this case and for the 20 input calls further down.
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group starts as the ninth block, after all eight A entries. A9 to
                        // A16 are not kept together with A1 to A8 but follow C4, so a new A output
                        // placed here by naming order would move every B, C and later A block one
                        // place along.
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // C1 is the 17th block appended, because 8 A blocks and 8 B blocks come
                        // before it. C1 to C4 therefore fill positions 17 to 20, and only C1–C4
                        // come before the second run of A blocks.
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 is the 21st block, since A1–A8, B1–B8 and C1–C4 account for the first
                        // 20. A9 to A16 occupy positions 21 to 28. Inserting any output anywhere
                        // above this line moves all of these one position further into the buffer.
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the list as blocks 29 to 32, directly after A16 at
                        // position 28. They are separated from C1–C4 by the eight A9–A16 blocks.
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        bufferFrameArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        // The break follows the 32nd Add, so OutputConfig always yields one buffer
                        // holding every output. No parameter reaches a single output's block on
                        // its own through this method, unlike the inputs, which have one parameter
                        // each.
                        break;
                    // A single builder covers this parameter. Like EngineConfig it is called with
                    // no argument, so any choice of which values go into the block is made inside
                    // Config_EV_GetBuffer and not here.
                    case RamParameterType.EVConfig:
                        bufferFrameArray.Add(Config_EV_GetBuffer());
                        break;
                    // Inputs are requested one at a time. Each of Sensor1Config to Sensor20Config
                    // maps to exactly one InSensorGetBuffer call with the matching Config_In_N
                    // member and its name, so an input buffer holds one block. This is the reverse
                    // of the output case, where all 32 blocks travel together.
                    case RamParameterType.Sensor1Config:
                        // The digit in the case label, the Config_In member and the name string
                        // line up: Sensor1Config goes to Config_In_1 with "Config_In_1". If the
                        // digits in any of the three places disagreed, the request for one sensor
                        // would carry another sensor's data or name.
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case RamParameterType.Sensor2Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case RamParameterType.Sensor3Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case RamParameterType.Sensor4Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case RamParameterType.Sensor5Config:
                        // Sensor5Config follows the same one-to-one mapping: case 5 reads
                        // Config_In_5 and passes "Config_In_5". Each input case is independent, so
                        // editing one never changes the bytes of another input.
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case RamParameterType.Sensor6Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case RamParameterType.Sensor7Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case RamParameterType.Sensor8Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case RamParameterType.Sensor9Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    // From Sensor10Config onward the suffix has two digits but the mapping is
                    // unchanged. Config_In_10 is the tenth of twenty input parameters handled
                    // here.
                    case RamParameterType.Sensor10Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case RamParameterType.Sensor12Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case RamParameterType.Sensor13Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case RamParameterType.Sensor14Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case RamParameterType.Sensor15Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case RamParameterType.Sensor16Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case RamParameterType.Sensor17Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case RamParameterType.Sensor18Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case RamParameterType.Sensor19Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    // Config_In_20 is the last input with a case. There are 20 input cases in all,
                    // one per Config_In member from 1 to 20. A parameter for a further input would
                    // need its own case, or it would fall to default and return null.
                    case RamParameterType.Sensor20Config:
                        bufferFrameArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;
                    // Interface settings come from InterfaceGetBuffer as one block with no
                    // argument, appended as the only content of the buffer.
                    case RamParameterType.InterfaceConfig:
                        bufferFrameArray.Add(InterfaceGetBuffer());
                        break;
                    // The three secondary dashboard screens each have their own parameter and
                    // their own builder, numbered 1 to 3. This method never combines them in one
                    // buffer, so each screen is fetched with a separate call.
                    case RamParameterType.Dashboard_Secondary_1:
                        bufferFrameArray.Add(DashSecondary_1_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        bufferFrameArray.Add(DashSecondary_2_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        bufferFrameArray.Add(DashSecondary_3_GetBuffer());
                        break;
                    // CanSettings, SensorsSettings and LogConfig each call one dedicated builder.
                    // LogConfig maps to DataloggerGetBuffer, while FTManager_DataloggerSettings
                    // near the end of the switch maps to a different builder,
                    // DataloggerFTManagerSettingsGetBuffer, so the two parameters produce separate
                    // blocks.
                    case RamParameterType.CanSettings:
                        bufferFrameArray.Add(CanSettingsGetBuffer());
                        break;
                    case RamParameterType.SensorsSettings:
                        bufferFrameArray.Add(SensorsSettingsGetBuffer());
                        break;
                    case RamParameterType.LogConfig:
                        bufferFrameArray.Add(DataloggerGetBuffer());
                        break;
                    // The fast-adjust values are the only data encoded inline. The value is
                    // divided by 0.1, giving a double, and System.Convert.ToInt16 rounds that to
                    // the nearest integer, with ties going to the even integer. It throws
                    // OverflowException when the rounded value falls outside −32768 to 32767.
                    // Example: 2.5 becomes 25. For −1.2 the division gives about
                    // −11.999999999999998, which rounds to −12, so rounding absorbs the
                    // floating-point error of dividing by 0.1.
                    case RamParameterType.InjFastAdjustA:
                        // Add receives an Int16 here rather than a builder's ByteArray, so a
                        // different overload of Add takes it. Any value of 3276.75 or more scales
                        // to at least 32767.5 and makes Convert throw. The catch below then wraps
                        // it as "GetBuffer error in InjFastAdjustA" with the OverflowException
                        // inside.
                        bufferFrameArray.Add(System.Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    // InjFastAdjustB applies the identical 0.1 scaling to the B value. The A and B
                    // cases are independent, so each call sends only one of the two values, and an
                    // out-of-range B fails only the request for B.
                    case RamParameterType.InjFastAdjustB:
                        bufferFrameArray.Add(System.Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    // The ignition fast adjust uses the same scaling and the same Int16 limits.
                    // Inputs from about −3276.85 up to just under 3276.75 encode; for example,
                    // −5.4 becomes −54. Values beyond that range throw inside the try.
                    case RamParameterType.IgnFastAdjust:
                        bufferFrameArray.Add(System.Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;
                    // From here to the end, every case except LedsConfig, SecurityConfig and
                    // FTManager_DataloggerSettings calls EcuTableGetBuffer. Each call passes the
                    // table object, a name string and three ValueTypeEnum values in fixed
                    // positions. The triple differs per table. This legacy MAP table passes (M_1,
                    // M_1000, M_1000), while the legacy TPS table below passes (M_1, M_10,
                    // M_1000), so only the middle position differs between them. Swapping two
                    // positions changes what EcuTableGetBuffer is asked to do.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The B legacy MAP table passes the same triple as A. Across this switch,
                    // every A/B pair shown passes identical triples: main MAP and TPS, both legacy
                    // and current, dead time, and closed-loop MAP and TPS. Comparing a pair side
                    // by side shows at once whether an edit was made to both.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The legacy TPS tables share their first and last positions with the legacy
                    // MAP tables and differ only in the middle one, M_10 instead of M_1000. This
                    // MAP-versus-TPS difference in the middle position recurs through most of the
                    // switch.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // (M_1, M_1, M_10): here the first two positions agree, unlike the MAP tables,
                    // whose second position is M_1000. The case label and member end in _Legacy,
                    // and the name string keeps that suffix.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The current main MAP and TPS tables use the same triples as their _Legacy
                    // counterparts but read different Ajuste members and send different name
                    // strings. Each generation therefore has its own parameter, and a request for
                    // one never carries the other's bytes.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableA:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // (M_1, M_1, M_1000). It shares its last position with the main fuel tables,
                    // but its middle position is M_1 where the TPS tables use M_10, even though
                    // the label mentions TPS. The arguments are written per case and are not
                    // derived from the label.
                    case RamParameterType.Inj_TPSIdle_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The auxiliary injection tables end in M_10 rather than the M_1000 of the
                    // main tables. Their middle argument follows the quantity in the case name:
                    // M_1000 for MAP, and M_10 for TPS, engine temperature and air temperature.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_TPS_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The member and the string are both spelled "Inj_FirtPulse_Table", while the
                    // case label says FirstPulse. EcuTableGetBuffer receives the string exactly as
                    // written. The triple (M_1, M_10, M_1) ends in M_1, which is uncommon among
                    // the injection tables.
                    case RamParameterType.Inj_FirstPulse_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Engine start passes (M_1, M_10, M_10), the same triple as the auxiliary TPS
                    // and temperature tables above.
                    case RamParameterType.Inj_EngineStart_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // This is one of the injection tables whose first argument is not M_1. Within
                    // this injection block those are PostStart (M_10), CylinderTrim_MAP (M_1000),
                    // CylinderTrim_Time (M_100), and FastPulse and DecayPulse (M_10). Every other
                    // table from here to the flex-fuel tables starts with M_1.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three cylinder-trim tables all pass M_1 in the middle and M_10 at the
                    // end, and differ only in the first argument: M_1 for RPM, M_1000 for MAP and
                    // M_100 for Time.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, "Inj_CylinderTrim_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // FastPulse and DecayPulse pass an identical triple, (M_10, M_1, M_1000), so
                    // in this method the two tables differ only in the member read and the name
                    // string sent.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The dead-time tables put M_100 in the middle, a value that no earlier table
                    // in the switch uses in that position. A and B match, as in every other A/B
                    // pair.
                    case RamParameterType.Inj_DeadTime_TableA:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Inj_Fase has no _Table suffix in its member, its label or its string, and
                    // the string is passed as is. Its triple, (M_1, M_1, M_10), matches the legacy
                    // auxiliary RPM table.
                    case RamParameterType.Inj_Fase:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda target tables copy the main fuel tables' triples: MAP (M_1,
                    // M_1000, M_1000) and TPS (M_1, M_10, M_1000). The only differences from the
                    // fuel tables in this method are the member and the string.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The closed-loop tables keep the MAP and TPS middle values but end in M_10
                    // instead of M_1000. The lambda-limit tables just below follow the same
                    // pattern.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // (M_1, M_100, M_1000). The case label ends in _Tbl while the member and the
                    // string end in _Table. The string, not the label, is what EcuTableGetBuffer
                    // receives.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The stage tables place their non-M_1 value differently. The RPM stage table
                    // is (M_1, M_1, M_1000) and the time stage table is (M_100, M_1, M_1000), so
                    // the time value sits in the first position here, not the middle.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // (M_1, M_100, M_10), the same triple as the time-based timing-retard and
                    // enrichment function tables later in the switch.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Four of the six flex-fuel injection tables start with something other than
                    // M_1: M_1000 for MAP-based and M_10 for TPS-based. Start prime and fast start
                    // with M_1. Every one of the six has M_10 in the middle. The fuel tables end
                    // in M_10, and the two lambda tables end in M_1000.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The flex-fuel lambda tables end in M_1000 like the other lambda tables, so
                    // the last position follows the table's kind, lambda or fuel, and not the
                    // flex-fuel grouping.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The gearbox tables read from Ajuste.FuncTables rather than InjTables or
                    // IgnTables. All six pass M_1 then M_10. The last position is M_1 for gear
                    // change and lockup and M_10 for the line-pressure, trim and accumulator
                    // tables.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The case is Lockup_Tbl and the member is Lockup_Table, but the string sent
                    // is "AutoGearbox_Lockup_Table". The name argument does not depend on the
                    // member, so searching for the member name will not find this string.
                    case RamParameterType.Lockup_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The ProNitro tables come from three containers: InjTables for the fuel
                    // tables, IgnTables for the ignition table, and FuncTables for the stage and
                    // cut-off tables. The case line alone decides which container a parameter
                    // reads. The fuel tables end in M_1000, M_10 and M_10 respectively.
                    case RamParameterType.Inj_ProN_TableA:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_ProN_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The stage-time table and the injection and ignition cut-off tables end in
                    // M_100. The stage-RPM table is (M_1, M_1, M_1), the plainest triple passed
                    // anywhere in the switch.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    // Ignition tables mostly end in M_10, unlike the fuel tables' M_1000. The
                    // legacy main RPM table is (M_1, M_1, M_10), and the legacy auxiliary MAP
                    // table is (M_1, M_1000, M_10).
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The current ignition main MAP and TPS tables pass exactly the legacy
                    // auxiliary MAP and TPS triples. So do the current auxiliary MAP and TPS
                    // tables just below, which leaves only the member and the string to tell the
                    // four apart.
                    case RamParameterType.Ign_Main_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Main_TPS_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ignition temperature tables pass (M_1, M_10, M_10), the same as their
                    // injection counterparts, but read IgnTables members.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Ignition cylinder trim follows the fuel cylinder-trim pattern. The base
                    // table is (M_1, M_1, M_10), and the time version moves M_100 into the first
                    // position.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The dwell tables are the ignition exception that end in M_1000, with M_100
                    // in the middle. The voltage-MAP dwell table also puts M_1000 first, making it
                    // (M_1000, M_100, M_1000).
                    case RamParameterType.Ign_Dwell_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // (M_1, M_1000, M_1): the only ignition table in the switch that ends in M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The label Ign_Startup_Table maps to the member Ign_Startup_Temp_Table, and
                    // the string follows the member, not the label. Its triple is (M_1, M_10,
                    // M_10).
                    case RamParameterType.Ign_Startup_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ignition flex-fuel tables take the same triples as the injection
                    // flex-fuel fuel tables: MAP (M_1000, M_10, M_10) and TPS (M_10, M_10, M_10).
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // (M_1, M_1, M_10), identical to the ignition base cylinder-trim table.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The time-based function tables put M_100 in the middle. The rev-limiter
                    // table ends in M_1, and the timing-retard and enrichment tables end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The nitro and boost control tables pass the same triples for the same kind
                    // of input. The RPM and speed tables are (M_1, M_1, M_10) and the time tables
                    // are (M_1, M_100, M_10), in both systems.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // (M_1, M_1000, M_10), the same triple as the MAP-based nitro enrichment table
                    // a few cases below.
                    case RamParameterType.Two_Step_Spool_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_TimingRetard_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ETC slew and reference tables and both idle target-position tables pass
                    // (M_1, M_10, M_10). The post-start position table drops the middle to M_1.
                    case RamParameterType.ETC_Slew_Control_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Ref_Control_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_Pos_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The idle target RPM table is (M_1, M_10, M_1), and the post-start RPM table
                    // is M_1 in all three positions.
                    case RamParameterType.Idle_Target_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The member carries a _NEW suffix that the case label lacks, and the string
                    // "Func_GearRetard_NEW_Table" follows the member. Gear_Enrich,
                    // Gear_Change_Enrichment, Gear_Change_Retard and LedBar_RPM follow the same
                    // pattern of label, member and string.
                    case RamParameterType.Gear_Retard_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The crank-shaft and drive-shaft time tables all put M_100 in the middle. The
                    // last position separates the retard-value tables, which end in M_10, from the
                    // RPM, speed, rev-limiter and cut tables, which end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Each Sup/Inf pair passes an identical triple and differs only in the member
                    // and the string, so the two directions of a pair are encoded alike.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear_Enrich_Table sits among the drive-shaft cases. Case order has no effect
                    // on which branch runs, so its position only affects how easy it is to find.
                    // Its triple is (M_1, M_1, M_10).
                    case RamParameterType.Gear_Enrich_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // (M_1, M_100, M_10), the same triple as the drive-shaft retard-value tables
                    // above.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The PWM-based nitro enrichment and retard tables share (M_1, M_10, M_10),
                    // and the second nitro system's PWM tables later repeat it.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three cut tables for crank-shaft rev limit, drive-shaft rev limit and
                    // drive-shaft speed limit are all (M_1, M_100, M_1), like the drive-shaft
                    // rev-limiter tables above.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The wastegate target tables end in M_1000. These strings gain a Func_ prefix
                    // that the members lack; for example, Wstgt_Target_Time_Table is sent as
                    // "Func_Wstgt_Target_Time_Table".
                    case RamParameterType.Wstgt_Target_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The dead-time table is the only table in the first wastegate set whose first
                    // argument is not M_1: (M_100, M_1000, M_100). The second wastegate's
                    // dead-time table later repeats this triple.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // (M_1, M_1000, M_10), the MAP-based triple shared by several control tables,
                    // including two-step, nitro MAP enrichment and the ignition MAP tables.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // These are ten per-gear time tables, G1 to G10, each passing (M_1, M_100,
                    // M_1000). Unlike the base wastegate tables just above, their strings carry no
                    // Func_ prefix.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The wheelie tables start with M_10 and have M_100 in the middle. The retard
                    // versions end in M_10 and the cut versions in M_1. Member and string write
                    // Yawrate while the labels write YawRate.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The per-gear wastegate RPM tables are (M_1, M_1, M_1000), matching the base
                    // wastegate RPM table. G10 is the last gear with a case, so a gear above 10
                    // has no parameter here.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // (M_1, M_10, M_1). The gear-based hard-cut table further down passes M_1 in
                    // all three positions.
                    case RamParameterType.HardCut_RPM_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // (M_1, M_10, M_100): one of the few triples ending in M_100 outside the
                    // ProNitro, EGate and wastegate dead-time tables.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The line-lock table passes (M_1, M_10, M_10). The throttle-limit and
                    // gear-change-retard tables that follow both pass (M_1, M_100, M_10).
                    case RamParameterType.LineLock_PWM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Gear_Change_Retard_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The member and the string are spelled "Eletro1", exactly as they stand. Its
                    // triple is (M_1, M_10, M_10).
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The traction-control tables come in three sets of six, by time, RPM and
                    // speed. Every one starts with M_10 and ends with M_10. The middle is M_100
                    // for the time set and M_1 for the RPM and speed sets, so 18 cases use only
                    // two distinct triples.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The speed members are named TractionCtrl_Tps_Spd_N while the case labels say
                    // Speed. The strings follow the members.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // FlexFuel_Wsgt ends in M_1000 like the wastegate targets, and FlexFuel_GenPwm
                    // ends in M_10. Both have M_10 in the middle.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // (M_1, M_10, M_1000), read from FuncTables like the other alert table further
                    // down.
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The second nitro system's tables repeat the first system's triples. The RPM
                    // and speed control tables and the timing-retard table are (M_1, M_1, M_10),
                    // and the time table is (M_1, M_100, M_10).
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The member and the string write "Timingretard" with a lower-case r, and the
                    // string is passed in that spelling.
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // MAP (M_1, M_1000, M_10) and TPS (M_1, M_10, M_10), the same as the first
                    // system's enrichment tables.
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // These two labels have no _Tbl suffix. Their triples match the first system's
                    // PWM-based tables.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The VVTI targets reverse the usual arrangement. The MAP or TPS value sits
                    // first (M_1000 or M_10) and M_1 is in the middle. The exhaust tables, spelled
                    // Exaust in labels, members and strings, use the same triples as the intake
                    // tables.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The speed targets for both wastegates are (M_1, M_1, M_1000), like the RPM
                    // targets. In the second set, the RPM, Time and DeadTime strings carry Func_
                    // but the Speed and per-gear strings do not.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The second wastegate's per-gear tables mirror the first's. The time tables
                    // are (M_1, M_100, M_1000) and the RPM tables are (M_1, M_1, M_1000), for
                    // gears 1 to 10, making 20 cases in all.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The ALS opening table is (M_1, M_1, M_10), and the gear hard-cut table after
                    // it is M_1 in all three positions.
                    case RamParameterType.ALS_Opening_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.HardCut_Gear_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The string is "Alert_MinOilPress_RPM_Table", with the singular Alert, while
                    // the member and label say Alerts. Its triple is (M_1, M_1, M_1000).
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The E-gate target tables follow the wastegate triples: RPM and speed (M_1,
                    // M_1, M_1000), and time (M_1, M_100, M_1000). Their strings carry Func_ and
                    // write EGate. The RPM member is sent as "Func_EGate_RPM_Table", with no
                    // "Target" in it.
                    case RamParameterType.Egate_Tar_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // (M_1, M_10, M_10). Its string keeps the lower-case "Egate" spelling, unlike
                    // the other E-gate strings.
                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Correction_TPS_Table, "Func_Egate_Correction_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Ten per-gear E-gate time tables, followed by ten RPM tables, with the same
                    // triples as the per-gear wastegate tables. Every string here has the
                    // Func_EGate_ form.
                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The target-position table is (M_1, M_1, M_100), and both flow tables are
                    // (M_1, M_100, M_100).
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    // Eleven ETC opening tables, GN plus G1 to G10, all pass (M_1, M_10, M_10). GN
                    // has its own case ahead of the numbered gears.
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // (M_1, M_1000, M_100). The string ends in _Tbl like the label, not in _Table
                    // like the member.
                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The three EGate _Var tables share (M_1000, M_10, M_1), the only triple in
                    // the switch that starts with M_1000 and ends with M_1. Each string ends in
                    // _Tbl.
                    case RamParameterType.EGate_P_Var_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.EGate_I_Var_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.EGate_D_Var_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The Nitro2 case comes before Nitro1 here. Both pass (M_1, M_1000, M_10).
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The per-gear boost tables are 10 time tables and 10 RPM tables. The time
                    // tables are (M_1, M_100, M_10) and the RPM tables are (M_1, M_1, M_10),
                    // matching the non-gear boost time and RPM control tables.
                    case RamParameterType.Boost_Gear1_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear2_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear3_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear4_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear5_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear6_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear7_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear8_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear9_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear10_Time_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear1_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear2_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear3_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear4_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear5_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear6_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear7_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear8_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear9_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear10_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro1 and Nitro2 each have 10 per-gear RPM tables with the boost RPM
                    // triple, followed by 10 per-gear time tables each with the boost time triple,
                    // for 40 cases in total.
                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro2_Gear1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The members and strings write TIME in capitals, and the strings are passed
                    // in that form.
                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The EV torque and regen tables pair up by input. Pedal position, battery
                    // voltage, SOC and the battery, inverter and motor temperatures take (M_1,
                    // M_10, M_10). RPM, speed and cell voltage take (M_1, M_1, M_10).
                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_PedalPos_Table, "EV_Torque_PedalPos_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_RPM_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_RPM_Table, "EV_Torque_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_Speed_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_Speed_Table, "EV_Torque_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, "EV_Torque_OpenBatteryVoltage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, "EV_Torque_BatterySOC_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, "EV_Torque_OpenCellVoltage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempBattery_Table, "EV_Torque_TempBattery_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempInv_Table, "EV_Torque_TempInv_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempMotor_Table, "EV_Torque_TempMotor_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_PedalPos_Table, "EV_Regen_PedalPos_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_RPM_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_RPM_Table, "EV_Regen_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_Speed_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_Speed_Table, "EV_Regen_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, "EV_Regen_OpenBatteryVoltage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, "EV_Regen_BatterySOC_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, "EV_Regen_OpenCellVoltage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempBattery_Table, "EV_Regen_TempBattery_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempInv_Table, "EV_Regen_TempInv_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempMotor_Table, "EV_Regen_TempMotor_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Only regen has a brake-pressure table. The label says BrakePress, while the
                    // member and string say BrakePres.
                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BrakePres_Table, "EV_Regen_BrakePres_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // (M_1, M_10, M_10), the same as the torque pedal-position table.
                    case RamParameterType.EV_TorquePWMOut_Table:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_TorquePWMOut_Table, "EV_TorquePWMOut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The MAF limit tables follow the middle-position pattern seen throughout: M_1
                    // for RPM, M_10 for TPS and M_1000 for MAP, all ending in M_10.
                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_RPM_Table, "MAF_Lim_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_TPS_Table, "MAF_Lim_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_MAP_Table, "MAF_Lim_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The opening and closing slew-rate tables share (M_1, M_10, M_10) with the
                    // older ETC slew-control table.
                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Open_Table, "ETC_SlewRate_Open_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Close_Table, "ETC_SlewRate_Close_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // This case returns to a dedicated builder: LED configuration is one block
                    // from LedsConfigGetBuffer. The LED bar colour and RPM tables that follow go
                    // through EcuTableGetBuffer like the other tables.
                    case RamParameterType.LedsConfig:
                        bufferFrameArray.Add(LedsConfigGetBuffer());
                        break;
                    // Both LED bar tables pass M_1 in all three positions. The RPM case reads the
                    // _NEW member and sends that name.
                    case RamParameterType.LedBar_Color_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        bufferFrameArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // SecurityConfig is one block from a builder called with no argument, appended
                    // like the other configuration blocks.
                    case RamParameterType.SecurityConfig:
                        bufferFrameArray.Add(SecurityConfigGetBuffer());
                        break;
                    // This is a different builder from the one used for LogConfig, so the two
                    // datalogger parameters never produce the same block.
                    case RamParameterType.FTManager_DataloggerSettings:
                        bufferFrameArray.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // Any RamParameterType without a case ends here, including an integer cast to
                    // the enum that matches no case. Setting the local to null rather than
                    // throwing makes the method return null. No exception is raised, so the catch
                    // below plays no part for these values.
                    default:
                        bufferFrameArray = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message is "GetBuffer error in " plus the enum's ToString, for example
                // "GetBuffer error in Sensor3Config"; for a value with no enum name, ToString
                // gives the number instead. The original exception is kept as InnerException. A
                // caller wanting a specific type such as OverflowException must look there,
                // because the thrown type is plain Exception in every case.
                Exception logEx = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Throwing the new object starts a fresh stack trace at this line. The trace of
                // the builder or conversion that failed survives only inside InnerException.
                throw logEx;
            }

            // Reached only when nothing threw. It holds the filled ByteArray for a handled
            // parameter, or null from default.
            return bufferFrameArray;
        }
    }
}
