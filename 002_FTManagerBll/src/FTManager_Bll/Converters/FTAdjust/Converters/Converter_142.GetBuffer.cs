/*
 * Turns one chosen group of the adjustment's settings into a byte buffer. GetBuffer maps each
 * RamParameterType to the helper that encodes that group and appends the helper's output to a
 * fresh ByteArray. The three fast-adjust entries are the exception: each appends a single rounded
 * 16-bit value instead. Configuration blocks use dedicated helpers, the output and input configs
 * go through OutSensorGetBuffer and InSensorGetBuffer, and each table case goes through
 * EcuTableGetBuffer with a label and three ValueTypeEnum arguments. Values are read from Ajuste at
 * call time. A type with no case yields null, and any exception is rethrown wrapped with the
 * type's name.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {
        /// <summary>
        /// Returns a ByteArray holding the encoding of the one parameter group named by
        /// ramParameter. The buffer is built by appending helper outputs in the order the matching
        /// case lists them. Exactly one case runs per call. Every case except OutputConfig appends
        /// one result, while OutputConfig appends a fixed sequence of 32. The result is null for
        /// any enum value that has no case, not an empty buffer, so callers must test for null
        /// before using it. Any failure inside a helper surfaces as a wrapping Exception, not as
        /// its original type.
        /// </summary>
        public ByteArray GetBuffer(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter)
        {

            // Starts empty, and every case appends to this one instance. The byte order of the
            // result is therefore the order of the Add calls inside the chosen case. The default
            // branch replaces this instance with null instead of returning it empty.
            ByteArray ret = new ByteArray();

            // The try covers the whole switch. An exception thrown by any helper, by reading
            // Ajuste, or by the Int16 conversion in the fast-adjust cases is therefore caught by
            // the handler below and never leaves this method with its original type.
            try
            {
                // Dispatch is a plain switch on the enum value. A new RamParameterType needs a
                // case here; without one it falls to default and the caller gets null. The regions
                // only group the cases for reading and have no effect on behaviour or on the bytes
                // produced.
                switch (ramParameter)
                {
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EngineConfig:
                        // The engine configuration is encoded as one block. ConfigGetBuffer takes
                        // no arguments, so whatever it encodes comes from state it reaches on its
                        // own, not from anything this method passes in.
                        ret.Add(ConfigGetBuffer());
                        break;
                    // Builds the output-config buffer from 32 consecutive OutSensorGetBuffer
                    // results, one per output slot. Each call gets the slot's config object and a
                    // label spelled like the property, keeping the two in step. The sequence is
                    // not alphabetical: A1–A8, B1–B8, C1–C4, then A9–A16, then C5–C8. Each slot's
                    // byte offset is fixed by its position in this list.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.OutputConfig:

                        // First of the 32 appends, so A1 starts at the beginning of the buffer.
                        // Each later slot starts right after the bytes of the one before it,
                        // whatever length OutSensorGetBuffer produces for that slot.
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group follows A1–A8 directly. These eight appends fill positions 9
                        // to 16 of the sequence, in numeric order B1 to B8.
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // C1–C4 come next as positions 17 to 20. C5–C8 are not kept with them;
                        // they are appended last, after the second run of A slots.
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 is position 21, not position 9. The second run of A slots, A9–A16, is
                        // appended after C4. Moving these eight lines up next to A8 would shift
                        // the offset of every B and C slot after them.
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5–C8 close the sequence as positions 29 to 32. Nothing is appended
                        // after them in this case, so C8's bytes end the buffer.
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        ret.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

                    // Unlike the outputs, each input slot has its own RamParameterType, so one
                    // call encodes a single InSensorGetBuffer result. Sensor1Config maps to
                    // Config_In_1, and so on up to 20. The number in the type, the property and
                    // the label must agree, or this type would encode another slot's settings.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor1Config:
                        // As in the output case, the label passed with the config object repeats
                        // the property name, Config_In_1 here.
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor2Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor3Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor4Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor5Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor6Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor7Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor8Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor9Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    // From Sensor10Config the numbering keeps the same one-to-one pairing with
                    // two-digit slots: type 10 reads Config_In_10 and labels it Config_In_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor10Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor11Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor12Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor13Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor14Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor15Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor16Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor17Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor18Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor19Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    // Sensor20Config is the last input case. Any input-slot type with no case of
                    // its own reaches default and returns null.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor20Config:
                        ret.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // The interface settings, the three secondary dashboard blocks and the CAN,
                    // sensor and datalogger settings below each come from a parameterless helper.
                    // The case only picks which helper's output is appended.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                        ret.Add(InterfaceGetBuffer());
                        break;
                    // Each secondary dashboard has its own type and its own helper. This method
                    // never places two of the three in one buffer.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_1:
                        ret.Add(DashSecondary_1_GetBuffer());
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_2:
                        ret.Add(DashSecondary_2_GetBuffer());
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_3:
                        ret.Add(DashSecondary_3_GetBuffer());
                        break;
                    // CAN settings are one block from CanSettingsGetBuffer. The result holds only
                    // that block, even though the CAN settings sit next to the sensor settings in
                    // this list.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CanSettings:
                        ret.Add(CanSettingsGetBuffer());
                        break;
                    // SensorsSettings differs from the per-slot Sensor1Config to Sensor20Config
                    // cases above. It uses its own helper, SensorsSettingsGetBuffer, and does not
                    // call InSensorGetBuffer.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.SensorsSettings:
                        ret.Add(SensorsSettingsGetBuffer());
                        break;
                    // LogConfig is served by DataloggerGetBuffer. The FTManager_DataloggerSettings
                    // type near the end uses a different helper,
                    // DataloggerFTManagerSettingsGetBuffer, so the two types produce different
                    // buffers.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LogConfig:
                        ret.Add(DataloggerGetBuffer());
                        break;

                    #region "Fast Adjust"

                    // The three fast-adjust values are not tables. Each is sent as one 16-bit
                    // integer counting tenths, made by dividing by 0.1 and converting. For
                    // example, 2.5 becomes 25, and -1.2, which divides to -11.999999999999998,
                    // becomes -12.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                        // Convert.ToInt16 rounds to the nearest integer instead of truncating,
                        // which matters because the division is done in floating point. For
                        // example, 0.3 / 0.1 evaluates to 2.9999999999999996, which rounds to 3,
                        // where a cast would give 2. Exact halves round to the even neighbour. A
                        // result outside -32768 to 32767, roughly beyond ±3276.7 before scaling,
                        // throws OverflowException, which the catch below wraps.
                        ret.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_A / 0.1)));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                        // Injection fast adjust B uses the same scaling and range as A. The two
                        // are separate types, so a call sends only one of them.
                        ret.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_B / 0.1)));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust is read from IgnTables instead of InjTables. It
                        // is scaled, rounded and range-limited exactly like the two injection
                        // values.
                        ret.Add(Convert.ToInt16((Ajuste.IgnTables.Ign_FastAdjust / 0.1)));
                        break;
                    #endregion


                    #region "Injection"
                    // Each table case hands EcuTableGetBuffer the table object, a label string and
                    // three ValueTypeEnum arguments chosen per table. The legacy main MAP tables
                    // pass M_1, M_1000, M_1000, the same triple as the current
                    // Inj_Main_MAP_TableA/B cases below. Legacy and current versions are therefore
                    // encoded with the same arguments; only the table object and label differ.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The B case passes the same triple as A; only the table object and its label
                    // change.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS-based main tables pass M_10 as the second argument where the
                    // MAP-based ones pass M_1000. Their first and third arguments are the same as
                    // the MAP ones.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // This legacy auxiliary RPM table has no current counterpart in this switch.
                    // It passes M_1, M_1, M_10, a triple it shares with the ignition cylinder-trim
                    // table.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The current main tables read Inj_MainMap_A_Table and its siblings, which are
                    // separate properties from the _Legacy ones, so the set that is sent depends
                    // only on the RamParameterType the caller asks for. They repeat the argument
                    // triples of their legacy counterparts.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Current TPS tables A and B pass M_1, M_10, M_1000, the same triple as the
                    // legacy TPS tables and the lambda TPS table further down.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS idle table ends in M_1000 like the main tables but passes M_1
                    // second, not the M_10 of the other TPS-named injection tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    //AUXILIARY
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        // The auxiliary injection tables end in M_10 where the main tables end in
                        // M_1000. Again the MAP case passes M_1000 second, while the TPS,
                        // engine-temperature and air-temperature cases pass M_10.
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    //START-UP
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                        // The label follows the property's spelling, Inj_FirtPulse_Table, not the
                        // enum member's. Its third argument is M_1, unlike the M_10 passed by the
                        // engine-start table next to it.
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        // Post-start enrichment is one of four injection-region tables whose first
                        // argument is not M_1, passing M_10, M_1, M_10. The other three are the
                        // cylinder-trim MAP table and the fast and decay pulse tables.
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Cylinder trim comes as two separate types. The RPM table passes M_1, M_1,
                    // M_10 and the MAP table passes M_1000, M_1, M_10, so they differ only in the
                    // first argument.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        // The fast and decay pulse tables share the triple M_10, M_1, M_1000; each
                        // call sends only one of them.
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    //INJ OFFSET
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                        // Dead-time tables A and B share the triple M_1, M_100, M_1000 and differ
                        // only in table object and label.
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    //INJ MODE
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Fase:
                        // Inj_Fase has no Table suffix in its name but is sent as a table like the
                        // others, with M_1, M_1, M_10.
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    #endregion

                    #region "Lambda"

                    // The lambda target tables follow the main-table pattern: the MAP table passes
                    // M_1000 second, the TPS table M_10, and both end in M_1000. The lambda limit
                    // tables below keep the same second arguments but end in M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // In the time-based lambda tables, the time table passes M_100 second and the
                    // RPM-stage table M_1. The time-stage table moves M_100 to the first position
                    // with M_1 second. All three end in M_1000.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // Besides the wastegate dead-time table, this is the only case with M_100
                        // as its first argument.
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The time-limits table keeps M_100 second but ends in M_10, matching the
                    // MAP/TPS limit tables above, which also end in M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    #endregion

                    #region "Nitro"

                    // Progressive nitro tables come from three containers: the injection ones from
                    // InjTables, Ign_ProNitro_Table from IgnTables, and the stage and cut-off
                    // tables from FuncTables. The region groups them by function, not by where the
                    // data is kept.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                        // This ignition table sits in the nitro region but is read from IgnTables.
                        // It passes M_1, M_1, M_10, like the cylinder table just above it.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The stage time table and the injection and ignition cut-off tables all end
                    // in M_100. The stage RPM table between them passes M_1 for all three
                    // arguments.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    #endregion


                    #region "Ignition"

                    //RPM AXIS
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // Only one legacy main ignition table is handled, the RPM one, which
                        // passes M_1, M_1, M_10.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    //AUXILIARY
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        // The legacy auxiliary ignition MAP and TPS tables pass the same arguments
                        // as their current versions further down.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The current main ignition tables end in M_10, unlike the injection main
                    // tables, which end in M_1000. MAP still passes M_1000 second and TPS M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    //AUXILIARY
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        // The current auxiliary ignition tables repeat the triples of the
                        // auxiliary injection tables exactly: M_1, M_1000, M_10 for MAP, and M_1,
                        // M_10, M_10 for the TPS and temperature tables.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    //CYLINDER TRIM 
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        // Ignition cylinder trim is a single table passing M_1, M_1, M_10, the
                        // same triple as the injection cylinder-trim RPM table.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    //DWELL
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                        // Dwell passes M_100 second and M_1000 third. The two rotary time-split
                        // tables after it follow the MAP/TPS split of the auxiliary tables.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // Both voltage dwell tables pass M_100 second and M_1000 third. The MAP
                        // variant passes M_1000 first and the RPM variant M_1.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // The energy table pairs M_1000 in the second position with M_1 in the
                        // third, a triple no other case here passes.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    //START-UP
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Startup_Table:
                        // The enum member is Ign_Startup_Table, but the property and label are
                        // Ign_Startup_Temp_Table; the label follows the property, as elsewhere.
                        ret.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    #endregion

                    #region "Functions"
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        // Function tables come from FuncTables. These three time-based tables all
                        // pass M_100 second; the rev limiter ends in M_1, and the timing retard
                        // and enrichment tables end in M_10.
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro and boost control each have RPM, time and speed tables with matching
                    // triples. The RPM and speed tables pass M_1, M_1, M_10 and the time tables
                    // pass M_1, M_100, M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                        // Two-step spool passes M_1000 second, the same triple as the MAP-based
                        // auxiliary tables.
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro retard table passes M_1, M_1, M_10. The two nitro enrichment
                    // tables follow the MAP/TPS split, passing M_1000 or M_10 second, and both end
                    // in M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Both ETC tables pass M_1, M_10, M_10. The reference table's label is
                    // Func_EtcReferenceControl_Table, spelled like its property, not like the enum
                    // member ETC_Ref_Control_Table.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Of the four idle tables, target position passes M_10 second and post-start
                    // position M_1, both ending in M_10. The two RPM tables end in M_1: target RPM
                    // passes M_10 second, and post-start RPM passes M_1 throughout.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear retard passes M_1, M_1, M_10; gear enrichment further down passes the
                    // same triple.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The crankshaft and driveshaft time-retard tables all pass M_100 second. The
                    // retard-value tables end in M_10, and the RPM, speed and rev-limiter tables
                    // end in M_1. Each Sup and Inf pair is two separate types with identical
                    // arguments.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear enrichment sits between the driveshaft cases but passes M_1, M_1, M_10,
                    // the triple of gear retard.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        // Gear-change enrichment passes M_100 second and M_10 third. The two
                        // PWM-based nitro tables after it pass M_10 for both.
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The three cut tables pass M_1, M_100, M_1, the same triple as the
                    // rev-limiter tables above.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;


                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        // The wastegate labels add a Func_ prefix that the FuncTables property
                        // names lack. Here, unlike most cases, the label and the property name
                        // differ.
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        // One of two cases with M_100 as the first argument, the other being the
                        // lambda time-stage table. Its triple is M_100, M_1000, M_100.
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM output table passes M_1, M_1000, M_10, the MAP-table triple
                    // used by the auxiliary tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gears 1 to 6 each have a wastegate time type here and an RPM type further
                    // down. Every time table passes M_1, M_100, M_1000, matching
                    // Wstgt_Target_Time_Table. The label spelling has no Func_ prefix, unlike the
                    // non-gear wastegate cases.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The wheelie tables pass M_10 first and M_100 second. The retard tables
                        // end in M_10 and the cut tables in M_1.
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Every per-gear RPM table passes M_1, M_1, M_1000, matching
                    // Wstgt_Target_RPM_Table. Each call sends one gear's table only.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Hard cut passes M_10 second and M_1 third. The auxiliary pump table ends in
                    // M_100 and the line-lock table in M_10, both with M_10 second.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.HardCut_RPM_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LineLock_PWM_Table:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    #endregion

                    #region "Leds"
                    // LedsConfig is the only non-table case in the Leds region and uses its own
                    // parameterless helper.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LedsConfig:
                        ret.Add(LedsConfigGetBuffer());
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LedBar_Color_Tbl:
                        // The two LED bar tables pass M_1 for all three arguments, as the nitro
                        // stage RPM and post-start idle RPM tables do.
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LedBar_RPM_Tbl:
                        ret.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    #endregion

                    // The security and FTManager datalogger settings each come from a dedicated
                    // parameterless helper, outside any region.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.SecurityConfig:
                        ret.Add(SecurityConfigGetBuffer());
                        break;
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.FTManager_DataloggerSettings:
                        ret.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // Any RamParameterType without a case above lands here, including a numeric
                    // value cast to the enum that names no member.
                    default:
                        // Null, not an empty ByteArray, so a caller can tell an unsupported type
                        // from a group that was encoded. Code that calls Add on the result or
                        // reads its length must check for null first.
                        ret = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The wrapper's message carries the enum name from ToString, for example
                // "GetBuffer error in InjFastAdjustA". The original exception is kept as
                // InnerException, so the type and stack of the real failure stay reachable.
                Exception ex2 = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Callers always receive a plain System.Exception from this method, never a
                // specific type such as OverflowException. Code that needs the original type must
                // look at InnerException.
                throw ex2;
            }


            // Returns the buffer filled by the chosen case, or the null set by the default branch.
            return ret;
        }
    }
}
