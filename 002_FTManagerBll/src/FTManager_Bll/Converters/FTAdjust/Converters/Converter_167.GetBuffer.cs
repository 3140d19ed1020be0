/*
 * Turns one requested RAM parameter into its byte buffer by reading the matching setting or table
 * from Ajuste and handing it to a helper that builds the bytes. A single switch on
 * RamParameterType picks the route. Whole configuration blocks go to their own dedicated helpers,
 * and input and output sensors go to InSensorGetBuffer and OutSensorGetBuffer along with the
 * sensor's property name. Three fast-adjust values are scaled and rounded inline, and every lookup
 * table goes to EcuTableGetBuffer with a name string and three EcuTable.ValueTypeEnum arguments.
 * Each case adds its result to one fresh ByteArray, which is returned, while a type with no case
 * yields null. Any exception raised along the way is rethrown inside a new Exception that names
 * the parameter, with the original kept as its inner exception.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        /// <summary>
        /// Returns a new ByteArray for every handled ramParameter and null for any other value, so
        /// callers must test for null before using the result. Ajuste is only read here; nothing in
        /// this method assigns to it. The output configuration case adds 32 pieces, each other
        /// handled case adds exactly one, and default adds none, so a buffer never mixes data from
        /// two request types.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Created before the try so that every case can add to it and the return after the
            // catch can see it. The default case replaces it with null instead of leaving it
            // empty.
            ByteArray array = new ByteArray();

            // All reading of Ajuste, every helper call and every Convert call run inside this try.
            // Any failure, whether from a helper, a property getter or an overflowing conversion,
            // therefore leaves through the same wrapping catch below.
            try
            {
                // Each case handles exactly one enum value. C# forbids falling through from one
                // non-empty section to the next, which is why every section ends in break. A
                // RamParameterType with no case here reaches default and returns null, so adding a
                // new request type means adding its case.
                switch (ramParameter)
                {
                    // The engine configuration block is built entirely by ConfigGetBuffer. This
                    // case only forwards that result into array.
                    case RamParameterType.EngineConfig:
                        array.Add(ConfigGetBuffer());
                        break;

                    // The second engine configuration layout has its own helper, separate from
                    // ConfigGetBuffer. The caller chooses between the two by the RamParameterType
                    // it asks for, because nothing in this method checks which layout applies.
                    case RamParameterType.EngineConfig_v2:
                        array.Add(Config_V2_GetBuffer());
                        break;

                    // Builds one buffer out of 32 output entries added back to back. The order is
                    // A1 to A8, B1 to B8, C1 to C4, then A9 to A16 and C5 to C8, so the entries
                    // are not sorted by letter and number. Moving, removing or inserting a line
                    // shifts the position of every entry after it.
                    case RamParameterType.OutputConfig:

                        
                        // OutSensorGetBuffer receives the configuration object and the property's
                        // own name as a string. nameof yields only the last identifier, here
                        // "Config_A1", without the Ajuste.IOSensors prefix, and a rename of the
                        // property carries over to the string.
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));
                        // The B group follows the complete first A group and fills the ninth to
                        // sixteenth places in the sequence.
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));
                        // C1 to C4 close the first run of 20 entries. The outputs C5 to C8 are
                        // added only after the second A group.
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));

                        // The second run starts here. A9 to A16 come right after C4 rather than
                        // after A8, so the A outputs appear in two separate places in the buffer,
                        // and A9 is the 21st entry overall.
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));
                        // C5 to C8 are entries 29 to 32 and end the output configuration buffer.
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
                        array.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));

                        // All 32 calls above must succeed. A single exception in any one of them
                        // abandons the whole buffer through the catch, and no partial output list
                        // is returned.
                        break;

                    // Each of the 20 input sensor cases maps SensorNConfig to Config_In_N with the
                    // same N and adds a single InSensorGetBuffer result. Each input sensor is
                    // therefore requested and sent on its own, unlike the outputs above, which
                    // travel together in one buffer.
                    case RamParameterType.Sensor1Config:
                        // nameof gives "Config_In_1" here, the property name alone, so the string
                        // and the property stay matched if the property is renamed.
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
                        break;

                    // Same shape as Sensor1Config, with the second input sensor and its name. Only
                    // the number changes from case to case.
                    case RamParameterType.Sensor2Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
                        break;

                    case RamParameterType.Sensor3Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
                        break;

                    case RamParameterType.Sensor4Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
                        break;

                    // The input sensor cases carry no per-sensor options. Any difference between
                    // sensors has to come from the Config_In objects themselves or from
                    // InSensorGetBuffer.
                    case RamParameterType.Sensor5Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
                        break;

                    case RamParameterType.Sensor6Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
                        break;

                    case RamParameterType.Sensor7Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
                        break;

                    case RamParameterType.Sensor8Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
                        break;

                    // The ninth input follows the same N-to-N mapping. A mismatched pair in any of
                    // these cases would send one sensor's configuration in answer to a request for
                    // another, and nothing here would detect it.
                    case RamParameterType.Sensor9Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
                        break;

                    // From 10 upward the enum and property names take two digits, but the mapping
                    // is still N to N, so Sensor10Config reads Config_In_10.
                    case RamParameterType.Sensor10Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
                        break;

                    case RamParameterType.Sensor11Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
                        break;

                    case RamParameterType.Sensor12Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12)));
                        break;

                    case RamParameterType.Sensor13Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13)));
                        break;

                    // Input sensor 14 uses the same InSensorGetBuffer call as every other input.
                    // The number appears in three places, the enum value, the property and the
                    // nameof argument, and all three must move together.
                    case RamParameterType.Sensor14Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14)));
                        break;

                    case RamParameterType.Sensor15Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15)));
                        break;

                    case RamParameterType.Sensor16Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16)));
                        break;

                    // Sensor 17 follows the same single-add pattern. Its buffer holds only this
                    // sensor's configuration.
                    case RamParameterType.Sensor17Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17)));
                        break;

                    case RamParameterType.Sensor18Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18)));
                        break;

                    case RamParameterType.Sensor19Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19)));
                        break;

                    // Sensor20Config is the last input sensor handled. Any sensor value not listed
                    // among these cases reaches default and returns null.
                    case RamParameterType.Sensor20Config:
                        array.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20)));
                        break;

                    // The interface configuration is built wholly by InterfaceGetBuffer from data
                    // it reads itself, because this case passes no arguments.
                    case RamParameterType.InterfaceConfig:
                        array.Add(InterfaceGetBuffer());
                        break;

                    // Three secondary dashboard pages each have their own case and helper, and the
                    // number in the enum matches the number in the helper name for all three. Each
                    // page is requested separately.
                    case RamParameterType.Dashboard_Secondary_1:
                        array.Add(DashSecondary_1_GetBuffer());
                        break;

                    // The second secondary dashboard page is built by its own parameterless
                    // helper, independent of pages 1 and 3.
                    case RamParameterType.Dashboard_Secondary_2:
                        array.Add(DashSecondary_2_GetBuffer());
                        break;

                    // The third secondary dashboard page closes this group of three dashboard
                    // cases.
                    case RamParameterType.Dashboard_Secondary_3:
                        array.Add(DashSecondary_3_GetBuffer());
                        break;

                    // The CAN settings block comes from CanSettingsGetBuffer with no argument, so
                    // whatever it sends is decided inside that helper.
                    case RamParameterType.CanSettings:
                        array.Add(CanSettingsGetBuffer());
                        break;

                    // SensorsSettings is a separate block from the per-sensor Sensor1Config to
                    // Sensor20Config cases. It goes through SensorsSettingsGetBuffer instead of
                    // InSensorGetBuffer.
                    case RamParameterType.SensorsSettings:
                        array.Add(SensorsSettingsGetBuffer());
                        break;

                    // LogConfig uses DataloggerGetBuffer. It is distinct from
                    // FTManager_DataloggerSettings near the end of the switch, which calls
                    // DataloggerFTManagerSettingsGetBuffer, so the two request types produce
                    // different buffers.
                    case RamParameterType.LogConfig:
                        array.Add(DataloggerGetBuffer());
                        break;

                    // The three fast-adjust values are the only ones converted inline instead of
                    // through a helper. Dividing by 0.1 and converting with Convert.ToInt16 rounds
                    // to the nearest whole number, which absorbs floating-point error. For
                    // example, 12.3 divides to a double very close to 123 and becomes 123, and
                    // -4.5 becomes -45.
                    case RamParameterType.InjFastAdjustA:
                        // Convert.ToInt16 throws OverflowException when the quotient falls outside
                        // -32768 to 32767, that is for inputs above about 3276.7 or below about
                        // -3276.8, and the catch wraps that like any other failure. A quotient
                        // exactly halfway between two integers is rounded to the even one.
                        array.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;

                    // Same divide-by-0.1 scaling as the A value. The two values are read from
                    // separate properties and requested by separate types, so either can be sent
                    // without the other.
                    case RamParameterType.InjFastAdjustB:
                        array.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;

                    case RamParameterType.IgnFastAdjust:
                        // The ignition adjustment uses the same divide-by-0.1 scaling as the
                        // injection ones but reads from IgnTables instead of InjTables. For
                        // example, 2.0 gives 20 and -1.5 gives -15.
                        array.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    // From here on, most cases pass a table, its name string and three
                    // EcuTable.ValueTypeEnum arguments to EcuTableGetBuffer. The triple is set per
                    // table and is the only per-table setting besides the name, so changing it
                    // changes how EcuTableGetBuffer treats that one table. This legacy MAP table
                    // uses M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
                            nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy B MAP table uses exactly the same triple as the A one. Every A
                    // and B pair in this switch keeps identical arguments apart from the table and
                    // its name.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
                            nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy TPS tables differ from the legacy MAP tables only in the middle
                    // argument, M_10 instead of M_1000. The first and last arguments are the same.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
                            nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy B TPS table mirrors the A TPS table above: M_1, M_10, M_1000.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
                            nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy auxiliary RPM table ends in M_10 rather than M_1000. The same
                    // triple, M_1, M_1, M_10, recurs in the cylinder-trim RPM table, Inj_Fase and
                    // the nitro and boost RPM control tables.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
                            nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The non-legacy main MAP table reads Inj_MainMap_A_Table and keeps the same
                    // triple as its legacy counterpart. Only the source property and the name
                    // string differ, so both layouts stay available as separate request types.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainMap_A_Table,
                            nameof(Ajuste.InjTables.Inj_MainMap_A_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The non-legacy B MAP table matches the A one in every argument except the
                    // table and its name.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainMap_B_Table,
                            nameof(Ajuste.InjTables.Inj_MainMap_B_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The non-legacy TPS A table has the same triple as the legacy TPS A table,
                    // M_1, M_10, M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainTps_A_Table,
                            nameof(Ajuste.InjTables.Inj_MainTps_A_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The non-legacy TPS B table mirrors TPS A, in line with the A and B pairing
                    // rule noted above.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MainTps_B_Table,
                            nameof(Ajuste.InjTables.Inj_MainTps_B_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The TPS idle table has M_1 in the middle position and M_1000 last. It shares
                    // this triple with the ProNitro A table, the lambda RPM stage table and the
                    // wastegate target RPM and speed tables further down.
                    case RamParameterType.Inj_TPSIdle_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_TpsIdle_Table,
                            nameof(Ajuste.InjTables.Inj_TpsIdle_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // Auxiliary MAP correction uses M_1, M_1000, M_10. It has the same first two
                    // arguments as the main MAP tables but a different last one.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxMap_Table,
                            nameof(Ajuste.InjTables.Inj_AuxMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The auxiliary TPS table uses M_1, M_10, M_10, a triple that recurs across
                    // many TPS, temperature and control tables below.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxTps_Table,
                            nameof(Ajuste.InjTables.Inj_AuxTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // Engine-temperature correction uses the same triple as the auxiliary TPS
                    // table. The air-temperature case that follows does too.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxEngTemp_Table,
                            nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // Air-temperature correction repeats M_1, M_10, M_10. The matching ignition
                    // temperature tables further down use the same values.
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_AuxAirTemp_Table,
                            nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // nameof yields "Inj_FirtPulse_Table" exactly as the property is spelled,
                    // which differs from the enum value's spelling, so renaming the property would
                    // change the string. Its last argument, M_1, sets it apart from the
                    // neighbouring tables, which end in M_10.
                    case RamParameterType.Inj_FirstPulse_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FirtPulse_Table,
                            nameof(Ajuste.InjTables.Inj_FirtPulse_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;


                    // The engine start table returns to M_1, M_10, M_10, the same as the auxiliary
                    // temperature tables.
                    case RamParameterType.Inj_EngineStart_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_EngineStart_Table,
                            nameof(Ajuste.InjTables.Inj_EngineStart_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // Post-start enrichment is the first table in the switch whose first argument
                    // is M_10 instead of M_1. Its middle argument is M_1.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_EnrichPostStart_Table,
                            nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The RPM-based cylinder trim uses M_1, M_1, M_10.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
                            nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The MAP-based cylinder trim puts M_1000 first where the RPM-based trim has
                    // M_1. The other two arguments match between the pair.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
                            nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table),
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The fast and decay pulse tables share M_10, M_1, M_1000, the only two
                    // injection tables with that exact triple.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FastPulse_Table,
                            nameof(Ajuste.InjTables.Inj_FastPulse_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The decay pulse table is identical in its arguments to the fast pulse table
                    // except for the table and the name.
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_DecayPulse_Table,
                            nameof(Ajuste.InjTables.Inj_DecayPulse_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The dead-time tables use M_100 in the middle together with M_1000 last, like
                    // the dwell tables and the wastegate target-time tables.
                    case RamParameterType.Inj_DeadTime_TableA:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_DeadTime_A_Table,
                            nameof(Ajuste.InjTables.Inj_DeadTime_A_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // Dead-time B mirrors dead-time A.
                    case RamParameterType.Inj_DeadTime_TableB:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_DeadTime_B_Table,
                            nameof(Ajuste.InjTables.Inj_DeadTime_B_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // nameof gives "Inj_Fase" unchanged. The triple M_1, M_1, M_10 matches the
                    // cylinder-trim RPM table.
                    case RamParameterType.Inj_Fase:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_Fase,
                            nameof(Ajuste.InjTables.Inj_Fase),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The MAP lambda table uses the same triple as the main MAP fuel tables. The
                    // TPS lambda table below matches the main TPS fuel tables in the same way.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_MapLambda_Table,
                            nameof(Ajuste.InjTables.Inj_MapLambda_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The TPS lambda table uses M_1, M_10, M_1000, the same as the main TPS
                    // injection tables.
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_TpsLambda_Table,
                            nameof(Ajuste.InjTables.Inj_TpsLambda_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The closed-loop MAP tables end in M_10, unlike the MAP lambda table, which
                    // ends in M_1000, even though both have M_1000 in the middle.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table,
                            nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Closed-loop MAP B is identical to A apart from the table and the name.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table,
                            nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The closed-loop TPS tables use M_1, M_10, M_10, differing from the
                    // closed-loop MAP tables only in the middle argument.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table,
                            nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Closed-loop TPS B mirrors A.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table,
                            nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda limits tables follow the closed-loop pattern: the MAP version
                    // uses M_1, M_1000, M_10, and the TPS version uses M_1, M_10, M_10.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
                            nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The TPS-based lambda limits table has the same triple as the closed-loop TPS
                    // tables.
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
                            nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda time table uses M_1, M_100, M_1000, the same as the dead-time
                    // tables.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaTime_Table,
                            nameof(Ajuste.InjTables.Inj_LambdaTime_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The lambda RPM stage table uses M_1 in both of its first two positions and
                    // M_1000 last.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaRpmStage_Table,
                            nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The lambda time-stage table puts M_100 first. It is one of three tables in
                    // this switch whose first argument is M_100, the other two being the wastegate
                    // dead-time tables.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaTimeStage_Table,
                            nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table),
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The lambda time limits table keeps M_100 in the middle like the lambda time
                    // table but ends in M_10 instead of M_1000.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
                            nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel MAP tables for injection and ignition both use M_1000, M_10,
                    // M_10. The flex-fuel TPS tables for both use M_10 in all three positions.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FlexFuel_MainMap_Table,
                            nameof(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table),
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel TPS table is one of only two tables here with M_10 in every
                    // position; the other is the ignition flex-fuel TPS table.
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table,
                            nameof(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Flex-fuel start prime uses M_1, M_10, M_10, like the other auxiliary
                    // correction tables.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table,
                            nameof(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel fast table shares its triple with start prime.
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FlexFuel_Fast_Table,
                            nameof(Ajuste.InjTables.Inj_FlexFuel_Fast_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel lambda tables end in M_1000, unlike the flex-fuel main tables,
                    // which end in M_10. They keep the same first arguments, M_1000 for MAP and
                    // M_10 for TPS.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table,
                            nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table),
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS flex-fuel lambda table keeps M_10 in its first two positions and
                    // ends in M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table,
                            nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The automatic gearbox gear-change table ends in M_1, whereas the
                    // line-pressure, trim and accumulator tables that follow end in M_10. The
                    // lockup table shares the gear-change triple.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.AutoGearbox_GearChange_Table,
                            nameof(Ajuste.FuncTables.AutoGearbox_GearChange_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The line-pressure table reads from FuncTables like the other gearbox tables,
                    // not from InjTables or IgnTables.
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.AutoGearbox_LinePress_Table,
                            nameof(Ajuste.FuncTables.AutoGearbox_LinePress_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The temperature-trim line-pressure table uses the same triple as the base
                    // line-pressure table.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table,
                            nameof(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The change-trim line-pressure table repeats M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table,
                            nameof(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The accumulator table is the last of the four gearbox tables that share M_1,
                    // M_10, M_10.
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.AutoGearbox_Accumulator_Table,
                            nameof(Ajuste.FuncTables.AutoGearbox_Accumulator_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The name here is the literal "AutoGearbox_Lockup_Table", not nameof, and it
                    // differs from the property name Lockup_Table. Renaming the property leaves
                    // this string unchanged, so any change to the expected name has to be made in
                    // this literal by hand.
                    case RamParameterType.Lockup_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Lockup_Table,
                            "AutoGearbox_Lockup_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The ProNitro A injection table uses M_1, M_1, M_1000, the same triple as the
                    // TPS idle table.
                    case RamParameterType.Inj_ProN_TableA:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ProNitroA_Table,
                            nameof(Ajuste.InjTables.Inj_ProNitroA_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The ProNitro pressure table uses M_1, M_10, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ProNitroPress_Table,
                            nameof(Ajuste.InjTables.Inj_ProNitroPress_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ProNitro per-cylinder table uses M_1, M_1, M_10. The ignition ProNitro
                    // table that follows has the same triple.
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.InjTables.Inj_ProNitroCylinder_Table,
                            nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // This ProNitro table reads IgnTables while the three before it read
                    // InjTables, so the ProNitro data comes from two separate sections of Ajuste.
                    case RamParameterType.Ign_ProN_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_ProNitro_Table,
                            nameof(Ajuste.IgnTables.Ign_ProNitro_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The three ProNitro function tables for stage time, injection-off and
                    // ignition-off all end in M_100. The stage RPM table between them uses M_1 in
                    // every position.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
                            nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The stage RPM table uses M_1 throughout, one of a small set of tables with
                    // no other value in the triple.
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
                            nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The injection-off table has the same triple as the stage-time table, M_1,
                    // M_1, M_100.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_ProNitroInjOff_Table,
                            nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Ignition-off mirrors injection-off in every argument except the table and
                    // the name.
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
                            nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The legacy ignition tables start here. The main RPM table uses M_1, M_1,
                    // M_10, the same as the legacy injection auxiliary RPM table.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
                            nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The legacy ignition auxiliary MAP table has the same triple as the current
                    // ignition auxiliary MAP table.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
                            nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The legacy ignition auxiliary TPS table uses M_1, M_10, M_10.
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
                            nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition main MAP table ends in M_10 where the injection main MAP tables
                    // end in M_1000. The ignition main TPS table likewise ends in M_10.
                    case RamParameterType.Ign_Main_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_MainMap_Table,
                            nameof(Ajuste.IgnTables.Ign_MainMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The ignition main TPS table has the same triple as the ignition auxiliary
                    // TPS tables.
                    case RamParameterType.Ign_Main_TPS_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_MainTps_Table,
                            nameof(Ajuste.IgnTables.Ign_MainTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The current ignition auxiliary MAP table uses the same triple as the
                    // ignition main MAP table.
                    case RamParameterType.Ign_Aux_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxMap_Table,
                            nameof(Ajuste.IgnTables.Ign_AuxMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The ignition auxiliary TPS table repeats M_1, M_10, M_10.
                    case RamParameterType.Ign_Aux_TPS_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxTps_Table,
                            nameof(Ajuste.IgnTables.Ign_AuxTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The ignition engine-temperature table uses the same triple as the injection
                    // engine-temperature table.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxEngTemp_Table,
                            nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The ignition air-temperature table matches its injection counterpart in
                    // every argument.
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_AuxAirTemp_Table,
                            nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition cylinder trim uses M_1, M_1, M_10, like the injection RPM-based
                    // cylinder trim.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_CylinderTrim_Table,
                            nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The dwell table uses M_1, M_100, M_1000, the same pattern as the injection
                    // dead-time tables.
                    case RamParameterType.Ign_Dwell_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_Dwell_Table,
                            nameof(Ajuste.IgnTables.Ign_Dwell_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The rotary time-split tables follow the MAP and TPS pattern of the ignition
                    // main tables: M_1000 in the middle for MAP and M_10 for TPS, both ending in
                    // M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
                            nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The TPS rotary split table uses M_1, M_10, M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
                            nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Dwell by MAP and voltage starts with M_1000, while dwell by RPM and voltage
                    // starts with M_1. Both keep M_100 and M_1000 in the other two positions.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
                            nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table),
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The RPM-and-voltage dwell table has the same triple as the base dwell table.
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
                            nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The energy table is the only table read from IgnTables in this switch whose
                    // last argument is M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table,
                            nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The enum value Ign_Startup_Table maps to the property
                    // Ign_Startup_Temp_Table, and nameof sends the property's name, not the
                    // enum's.
                    case RamParameterType.Ign_Startup_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_Startup_Temp_Table,
                            nameof(Ajuste.IgnTables.Ign_Startup_Temp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition flex-fuel MAP table uses the same triple as the injection
                    // flex-fuel MAP table.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table,
                            nameof(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table),
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition flex-fuel TPS table uses M_10 in every position, matching the
                    // injection flex-fuel TPS table.
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table,
                            nameof(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The mechanical fuel stages table uses M_1, M_1, M_10, the last IgnTables
                    // case before the FuncTables block.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.IgnTables.Ign_MechFuel_Stages_Table,
                            nameof(Ajuste.IgnTables.Ign_MechFuel_Stages_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The time-based function tables use M_100 in the middle. The rev limiter ends
                    // in M_1, while the timing-retard and enrichment tables end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
                            nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The timing-retard-by-time table uses M_1, M_100, M_10.
                    case RamParameterType.Time_TimingRetard_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_TimeTimingRetard_Table,
                            nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The enrichment-by-time table has the same triple as the
                    // timing-retard-by-time table.
                    case RamParameterType.Time_Enrichment_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_TimeEnrichment_Table,
                            nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro RPM and speed control use M_1, M_1, M_10, and time control uses M_100
                    // in the middle. The boost control tables below follow the same three
                    // patterns.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroRpmCtrl_Table,
                            nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro time control is the one nitro control table with M_100 in the middle.
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroTimeCtrl_Table,
                            nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro speed control matches nitro RPM control in every argument.
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroSpeedCtrl_Table,
                            nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost RPM control uses the same triple as nitro RPM control.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_BoostRpmCtrl_Table,
                            nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost time control uses M_1, M_100, M_10, the same as nitro time control.
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_BoostTimeCtrl_Table,
                            nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost speed control mirrors boost RPM control.
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_BoostSpeedCtrl_Table,
                            nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The two-step spool table uses M_1, M_1000, M_10, the same as the ignition
                    // MAP tables.
                    case RamParameterType.Two_Step_Spool_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_TwoStepSpool_Table,
                            nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro timing retard table uses M_1, M_1, M_10.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroTimingRetard_Table,
                            nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro enrichment MAP table has M_1000 in the middle, and the TPS version
                    // below has M_10. Both end in M_10.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroEnrichMap_Table,
                            nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro enrichment TPS table uses M_1, M_10, M_10.
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroEnrichTps_Table,
                            nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The electronic throttle slew and reference tables share M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_EtcSlewControl_Table,
                            nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The reference control table matches the slew control table in every
                    // argument.
                    case RamParameterType.ETC_Ref_Control_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_EtcReferenceControl_Table,
                            nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The idle target position tables, with and without the ETC variant, use the
                    // same triple M_1, M_10, M_10.
                    case RamParameterType.Idle_Target_Pos_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdleTargetPosition_Table,
                            nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ETC idle target table reads its own property, so the two idle target
                    // variants are requested and sent separately.
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table,
                            nameof(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The idle post-start position table uses M_1 in the middle where the
                    // target-position tables use M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
                            nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The idle target RPM table ends in M_1. The post-start RPM table below uses
                    // M_1 in every position.
                    case RamParameterType.Idle_Target_RPM_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdleTargetRPM_Table,
                            nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The post-start RPM table is another all-M_1 triple, like the stage RPM and
                    // LED bar tables.
                    case RamParameterType.Idle_PostStart_RPMTable:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
                            nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The property is Func_GearRetard_NEW_Table, and nameof sends that full name.
                    // The triple matches the gear enrichment table further down.
                    case RamParameterType.Gear_Retard_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_GearRetard_NEW_Table,
                            nameof(Ajuste.FuncTables.Func_GearRetard_NEW_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // All crankshaft and driveshaft timer tables use M_100 in the middle. The
                    // value tables end in M_10, and the RPM, speed and cut tables end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
                            nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The crankshaft timer RPM table uses M_1, M_100, M_1.
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table,
                            nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The Sup and Inf variants come in pairs with identical arguments and differ
                    // only in which table and name are sent.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The Inf value table mirrors the Sup value table above.
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The driveshaft RPM Sup table uses M_1, M_100, M_1, like the crankshaft RPM
                    // table.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The Inf RPM table mirrors the Sup RPM table.
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft rev limiter RPM table keeps the RPM-style triple ending in
                    // M_1.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The gear enrichment table uses M_1, M_1, M_10, the same as the gear retard
                    // table.
                    case RamParameterType.Gear_Enrich_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_GearEnrich_NEW_Table,
                            nameof(Ajuste.FuncTables.Func_GearEnrich_NEW_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The driveshaft speed Sup table uses the same triple as the driveshaft RPM
                    // tables.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The speed Inf table mirrors the speed Sup table.
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft rev limiter speed table also ends in M_1.
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The gear-change enrichment table uses M_1, M_100, M_10, the same as the
                    // gear-change retard table further down.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table,
                            nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The PWM-based nitro enrichment and retard tables both use M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
                            nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro PWM retard matches nitro PWM enrichment in every argument.
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                            nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The crankshaft rev limiter cut table uses M_1, M_100, M_1, like the other
                    // timer cut tables.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                            nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft rev limiter cut table has the same triple as the crankshaft
                    // one.
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft speed limiter cut table closes the set of timer cut tables
                    // that end in M_1.
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                            nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The first three wastegate tables pass literal names with a Func_ prefix that
                    // the property names lack. These strings are not tied to the property by the
                    // compiler, so a rename of the property does not reach them.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table,
                            "Func_Wstgt_Target_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // M_100, M_1000, M_100 is the only triple with M_100 in both outer positions.
                    // The second wastegate's dead-time table shares it.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table,
                            "Func_Wstgt_DeadTime_Table",
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The wastegate target RPM table uses M_1, M_1, M_1000 and another
                    // Func_-prefixed literal name.
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table,
                            "Func_Wstgt_Target_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM output MAP control table uses nameof again and the MAP-style
                    // triple M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table,
                            nameof(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ten per-gear target-time tables, for gears 1 to 10, each have their own
                    // enum value and case. All of them use M_1, M_100, M_1000, the same as the
                    // wastegate target-time table. Unlike that table, they use nameof, so their
                    // names carry no Func_ prefix.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 2 follows gear 1 with only the gear number changed in the enum value,
                    // the property and the name.
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 time table; updating several gears takes one GetBuffer call per gear
                    // because each gear is its own request type.
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 time table, unchanged in pattern from the gears before it.
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 ends the per-gear target-time tables. The two-digit gear number
                    // appears in all three places.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The wheelie tables start with M_10 and use M_100 in the middle. The
                    // time-retard pair ends in M_10, and the time-cut pair ends in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table,
                            nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The yaw-rate time-retard table has the same triple as the height time-retard
                    // table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table,
                            nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The height time-cut table ends in M_1 where the retard tables end in M_10.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table,
                            nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The yaw-rate time-cut table mirrors the height time-cut table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table,
                            nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The per-gear target-RPM tables all use M_1, M_1, M_1000, matching
                    // Wstgt_Target_RPM_Table, and each is requested individually.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 RPM table, same arguments as every other per-gear RPM table.
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 RPM table; the gear number in the enum value matches the property for
                    // every gear from 1 to 10.
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 ends the first wastegate's per-gear RPM tables.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The hard-cut RPM table uses M_1, M_10, M_1.
                    case RamParameterType.HardCut_RPM_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.HardCut_RPM_Table,
                            nameof(Ajuste.FuncTables.HardCut_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The auxiliary pump pulse-time table uses M_1, M_10, M_100. No other table in
                    // this switch uses that triple.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.AuxPump_Pulse_Time_Table,
                            nameof(Ajuste.FuncTables.AuxPump_Pulse_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The line-lock PWM table uses M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.LineLock_Press_PWM_Table,
                            nameof(Ajuste.FuncTables.LineLock_Press_PWM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The maximum throttle position limit table uses M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.MaxThrottlePos_Limit_Table,
                            nameof(Ajuste.FuncTables.MaxThrottlePos_Limit_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The property is Gear_Change_Retard_NEW_Table. Its triple matches the
                    // gear-change enrichment table.
                    case RamParameterType.Gear_Change_Retard_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Gear_Change_Retard_NEW_Table,
                            nameof(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The property name keeps the spelling Eletro1, which nameof passes on as is.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table,
                            nameof(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Six traction-control groups of three follow. The TPS-by-time tables use
                    // M_10, M_100, M_10, and the TPS-by-RPM and TPS-by-speed tables use M_10, M_1,
                    // M_10. The number 1 to 6 matches between enum and property in every case.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_1,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_1),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS-by-time 2, identical to 1 apart from the table and the name.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_2,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_2),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_3,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_3),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS-by-time 4; this group keeps M_10 first, unlike most FuncTables cases,
                    // which start with M_1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_4,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_4),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_5,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_5),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS-by-time 6 is the last of the time-based traction tables.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_6,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_6),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The TPS-by-RPM traction tables keep M_10 first and last but use M_1 in the
                    // middle.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_1,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_2,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS-by-RPM 3, same triple as the rest of its group.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_3,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_4,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_5,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS-by-RPM 6 ends the RPM-based traction tables.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_6,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The TPS-by-speed traction tables reuse the RPM group's triple exactly. The
                    // enum says Speed while the properties say Spd.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_1,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_2,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS-by-speed 3 follows the same pattern.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_3,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_4,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_5,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS-by-speed 6 closes the eighteen traction-control cases.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_6,
                            nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel wastegate table uses M_1, M_10, M_1000, the same as the
                    // flex-fuel maximum pressure alert table below.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.FlexFuel_Wsgt_Table,
                            nameof(Ajuste.FuncTables.FlexFuel_Wsgt_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The flex-fuel generic PWM table uses M_1, M_10, M_10.
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.FlexFuel_GenPwm_Table,
                            nameof(Ajuste.FuncTables.FlexFuel_GenPwm_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel maximum pressure alert table shares its triple with the
                    // flex-fuel wastegate table.
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table,
                            nameof(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second nitro set mirrors the first: each Nitro2 table uses the same
                    // triple as its Nitro counterpart above, for example M_1, M_1, M_10 for RPM
                    // control.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table,
                            nameof(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 speed control matches nitro speed control.
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table,
                            nameof(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 time control keeps M_100 in the middle, as nitro time control does.
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Nitro2_Time_Ctrl_Table,
                            nameof(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The property is spelled Nitro2_Timingretard_Table, and nameof passes that
                    // spelling on. The triple matches nitro timing retard.
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Nitro2_Timingretard_Table,
                            nameof(Ajuste.FuncTables.Nitro2_Timingretard_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 MAP enrichment uses M_1000 in the middle like its first-set
                    // counterpart.
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table,
                            nameof(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 TPS enrichment uses M_1, M_10, M_10.
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table,
                            nameof(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 PWM enrichment and retard share M_1, M_10, M_10, as the first set
                    // does.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Nitro2_PwmBased_Enrichment,
                            nameof(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 PWM retard mirrors Nitro2 PWM enrichment.
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Nitro2_PwmBased_Retard,
                            nameof(Ajuste.FuncTables.Nitro2_PwmBased_Retard),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));


                        break;

                    // The MAP-based variable cam target tables use M_1000, M_1, M_10, and the
                    // TPS-based ones use M_10, M_1, M_10, for intake and exhaust alike.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table,
                            nameof(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table),
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The intake TPS cam target table uses M_10, M_1, M_10.
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table,
                            nameof(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The exhaust MAP cam target table has the same triple as the intake MAP
                    // table.
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table,
                            nameof(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table),
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The exhaust TPS cam target table mirrors the intake TPS table.
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table,
                            nameof(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table),
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));


                        break;

                    // The wastegate target speed table uses M_1, M_1, M_1000 with a nameof name.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table,
                            nameof(Ajuste.FuncTables.Wstgt_Target_Speed_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate's RPM and time tables return to Func_-prefixed
                    // literals, while its speed table uses nameof. Within the same group, some
                    // names follow property renames and others do not.
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table,
                            "Func_Wstgt2_Target_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate time table uses the literal
                    // "Func_Wstgt2_Target_Time_Table" and the time-style triple M_1, M_100,
                    // M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table,
                            "Func_Wstgt2_Target_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // This second wastegate speed table uses nameof, unlike its neighbours, so its
                    // string carries no Func_ prefix.
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table,
                               nameof(Ajuste.FuncTables.Wstgt2_Target_Speed_Table),
                               EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate dead-time table shares M_100, M_1000, M_100 with the
                    // first wastegate's dead-time table.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table,
                            "Func_Wstgt2_DeadTime_Table",
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The second wastegate's ten per-gear time tables repeat the first wastegate's
                    // layout: one case per gear, M_1, M_100, M_1000, and nameof names.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 time table for the second wastegate.
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 time table for the second wastegate, unchanged in pattern.
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 ends the second wastegate's per-gear time tables.
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate's per-gear RPM tables use M_1, M_1, M_1000 like the
                    // first wastegate's.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 RPM table for the second wastegate.
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 RPM table for the second wastegate.
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 ends the second wastegate's per-gear RPM tables.
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table,
                            nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The ALS opening table uses M_1, M_1, M_10.
                    case RamParameterType.ALS_Opening_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.ALS_Opening_Table,
                            nameof(Ajuste.FuncTables.ALS_Opening_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The hard-cut gear table uses M_1 in all three positions.
                    case RamParameterType.HardCut_Gear_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.HardCut_Gear_Table,
                            nameof(Ajuste.FuncTables.HardCut_Gear_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The literal "Alert_MinOilPress_RPM_Table" starts with Alert_ while the
                    // property starts with Alerts_. The string does not follow the property name,
                    // so a change to the expected name means editing the literal.
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table,
                            "Alert_MinOilPress_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The literal "Func_EGate_RPM_Table" has a capital G and no Target, while the
                    // property is Egate_Target_RPM_Table. Renaming one does not carry over to the
                    // other.
                    case RamParameterType.Egate_Tar_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table,
                            "Func_EGate_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The e-gate target time table uses M_1, M_100, M_1000, the same as the
                    // wastegate time tables.
                    case RamParameterType.Egate_Tar_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table,
                            "Func_EGate_Target_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The e-gate target speed table uses M_1, M_1, M_1000, matching the wastegate
                    // speed tables.
                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        array.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Egate_Target_Speed_Table,
                            "Func_EGate_Target_Speed_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Every e-gate case from here to the flow tables passes a literal beginning
                    // with Func_EGate. None of these strings follows a rename of its property, and
                    // the per-gear literals keep the gear number in the same place as the property
                    // names.
                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table,
                            "Func_EGate_Target_Gear_1_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table,
                            "Func_EGate_Target_Gear_2_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table,
                            "Func_EGate_Target_Gear_3_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 e-gate time table, same triple as the other gears.
                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table,
                            "Func_EGate_Target_Gear_4_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table,
                            "Func_EGate_Target_Gear_5_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table,
                            "Func_EGate_Target_Gear_6_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 e-gate time table.
                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table,
                            "Func_EGate_Target_Gear_7_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table,
                            "Func_EGate_Target_Gear_8_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table,
                            "Func_EGate_Target_Gear_9_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 ends the e-gate per-gear time tables.
                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table,
                            "Func_EGate_Target_Gear_10_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The e-gate per-gear RPM tables use M_1, M_1, M_1000, matching the wastegate
                    // per-gear RPM tables.
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table,
                            "Func_EGate_Target_Gear_1_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table,
                            "Func_EGate_Target_Gear_2_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table,
                            "Func_EGate_Target_Gear_3_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 e-gate RPM table.
                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table,
                            "Func_EGate_Target_Gear_4_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table,
                            "Func_EGate_Target_Gear_5_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table,
                            "Func_EGate_Target_Gear_6_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 e-gate RPM table.
                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table,
                            "Func_EGate_Target_Gear_7_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table,
                            "Func_EGate_Target_Gear_8_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table,
                            "Func_EGate_Target_Gear_9_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 ends the e-gate per-gear RPM tables.
                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table,
                            "Func_EGate_Target_Gear_10_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The e-gate target position RPM table ends in M_100 where the e-gate target
                    // RPM tables end in M_1000.
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM,
                            "Func_EGateCtrl_Target_Position_RPM",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The two e-gate flow tables use M_1, M_100, M_100. No other table in this
                    // switch uses that triple.
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table,
                            "Func_EGate1Ctrl_Flow_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The second e-gate flow table mirrors the first apart from the table and its
                    // literal name.
                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table,
                            "Func_EGate2Ctrl_Flow_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Eleven ETC opening tables follow, GN and then G1 to G10. All use M_1, M_10,
                    // M_10 and nameof names.
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_GN_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // ETC opening for gear 1 follows the GN table with identical arguments.
                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G1_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G2_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G3_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // ETC opening for gear 4.
                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G4_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G5_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G6_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // ETC opening for gear 7.
                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G7_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G8_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G9_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // ETC opening for gear 10 ends this group.
                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table,
                            nameof(Ajuste.FuncTables.ETC_Open_G10_RPM_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The LED configuration block is built wholly by LedsConfigGetBuffer.
                    case RamParameterType.LedsConfig:
                        array.Add(LedsConfigGetBuffer());
                        break;

                    // The LED bar color table uses M_1 in all three positions, like the hard-cut
                    // gear table.
                    case RamParameterType.LedBar_Color_Tbl:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table,
                            nameof(Ajuste.FuncTables.LedBar_Color_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The property is LedBar_RPM_NEW_Table, and nameof sends that name. Its triple
                    // is M_1 throughout, like the color table.
                    case RamParameterType.LedBar_RPM_Tbl:
                        array.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table,
                            nameof(Ajuste.FuncTables.LedBar_RPM_NEW_Table),
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The security configuration has its own parameterless helper, like the other
                    // whole-block cases.
                    case RamParameterType.SecurityConfig:
                        array.Add(SecurityConfigGetBuffer());
                        break;

                    // The program-side datalogger settings come from
                    // DataloggerFTManagerSettingsGetBuffer, not from DataloggerGetBuffer, which
                    // serves LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings:
                        array.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    // Any RamParameterType without a case lands here. A null result marks a type
                    // this method does not handle, distinct from an empty ByteArray.
                    default:
                        array = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // ramParameter.ToString() gives the enum member name, for example
                // "Ign_Dwell_Table", so the message names the failing parameter. The caught
                // exception becomes InnerException, keeping its original type and stack trace.
                Exception exception = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Throwing abandons array along with any pieces already added, so a caller never
                // gets a partly built buffer. Callers see only Exception here, and a specific
                // cause such as OverflowException is reachable only through InnerException.
                throw exception;
            }

            // Reached with a filled ByteArray for handled types or with null from default; the
            // exception path never gets here.
            return array;
        }
    }
}
