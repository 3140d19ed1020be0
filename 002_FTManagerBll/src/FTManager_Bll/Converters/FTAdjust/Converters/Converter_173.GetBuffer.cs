/*
 * Serializes one selectable block of the current settings held in Ajuste into a Util.ByteArray,
 * chosen by a RamParameterType value. GetBuffer creates a fresh buffer, and a single switch routes
 * the requested type to one of three kinds of producer. The first is a dedicated config builder
 * such as ConfigGetBuffer or InSensorGetBuffer. The second is a short numeric conversion for the
 * three fast-adjust values. The third is EcuTableGetBuffer, given a table from Ajuste, a text
 * label and three ValueTypeEnum arguments. The producer's result is appended and the buffer
 * returned. Types without a case yield null, and any exception is rethrown wrapped with the type's
 * name.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = FTManager_Bll.FTAdjust;
    using Tables = FTManager_Bll.FTAdjust.Tables;

    public partial class Converter_173 : IConverter
    {


        /// <summary>
        /// GetBuffer
        /// </summary>
        public Util.ByteArray GetBuffer(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter)
        {

            // A new ByteArray is built on every call, so nothing from an earlier request carries
            // into this one. The returned bytes are only what the chosen case appended to this
            // empty buffer. The default branch replaces the reference with null, and that null is
            // how a caller learns the type has no case here.
            Util.ByteArray buffer = new Util.ByteArray();

            // The try spans the whole switch. A failure inside any builder, table serializer or
            // fast-adjust conversion therefore surfaces with the requested RamParameterType named
            // in its message, rather than as a bare inner error with no hint of which block was
            // being built.
            try
            {
                // Every case appends to the buffer and ends in break, so exactly one branch runs
                // and none falls through into the next. OutputConfig is the only branch that
                // appends more than one block. A new RamParameterType needs its own case here;
                // without one the request lands in default and the method returns null.
                switch (ramParameter)
                {
                    // EngineConfig and EngineConfig_v2 are separate cases calling separate
                    // builders. The two layouts are produced independently, so editing one builder
                    // leaves the other request's bytes unchanged.
                    case FTAdjust.Adjust.RamParameterType.EngineConfig:
                        buffer.Add(ConfigGetBuffer());
                        break;

                    // Choosing between the original and the v2 engine configuration is left to the
                    // caller, which picks the RamParameterType. This method does not inspect
                    // Ajuste to decide which layout applies.
                    case FTAdjust.Adjust.RamParameterType.EngineConfig_v2:
                        buffer.Add(Config_V2_GetBuffer());
                        break;

                    // OutputConfig concatenates 32 output blocks, one per Config_ entry in
                    // Ajuste.IOSensors, in a fixed order: A1 to A8, B1 to B8, C1 to C4, then A9 to
                    // A16, and finally C5 to C8. Nothing is inserted between the blocks, so each
                    // output's position in the result depends only on this order. Moving, adding
                    // or removing a line shifts every later block.
                    case FTAdjust.Adjust.RamParameterType.OutputConfig:
                        // Each call passes the IOSensors entry together with a label string that
                        // matches its field name. The label is a separate literal, so renaming a
                        // field does not update it.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // Here the order returns from the C group to A9. The second A group
                        // follows the first twenty outputs rather than sitting next to A8, so any
                        // reader of this buffer must expect the A8 and A9 blocks to be separated
                        // by the B and first C blocks.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the sequence, so C8 is the thirty-second and last block
                        // appended for this request.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

                    // Sensor1Config to Sensor20Config each map to a single input entry,
                    // Config_In_1 to Config_In_20. Each produces one block, whereas OutputConfig
                    // appends all outputs at once. In each of these twenty cases, the number in
                    // the enum member matches the number in the IOSensors field and in the label.
                    case FTAdjust.Adjust.RamParameterType.Sensor1Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;

                    // Only the selected input is serialized. Reading all twenty inputs takes
                    // twenty separate calls, one per enum member.
                    case FTAdjust.Adjust.RamParameterType.Sensor2Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor3Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor4Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor5Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor6Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor7Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor8Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor9Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    // From Sensor10Config on, the same one-to-one pattern continues. A new input
                    // needs both a new enum member and a new case, because nothing derives the
                    // IOSensors entry from the number.
                    case FTAdjust.Adjust.RamParameterType.Sensor10Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor11Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor12Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor13Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor14Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor15Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor16Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor17Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor18Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor19Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Sensor20Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // InterfaceConfig is delegated whole to its builder. This method passes it no
                    // argument, so that builder reads whatever state it needs by itself.
                    case FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                        buffer.Add(InterfaceGetBuffer());
                        break;

                    // Each of the three secondary dashboard pages has a dedicated builder. The
                    // pages are requested and encoded one at a time rather than as one combined
                    // block.
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_1:
                        buffer.Add(DashSecondary_1_GetBuffer());
                        break;

                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_2:
                        buffer.Add(DashSecondary_2_GetBuffer());
                        break;

                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_3:
                        buffer.Add(DashSecondary_3_GetBuffer());
                        break;

                    // CanSettings and SensorsSettings are also delegated whole to builders. This
                    // method only maps the enum member to the method.
                    case FTAdjust.Adjust.RamParameterType.CanSettings:
                        buffer.Add(CanSettingsGetBuffer());
                        break;

                    case FTAdjust.Adjust.RamParameterType.SensorsSettings:
                        buffer.Add(SensorsSettingsGetBuffer());
                        break;

                    // LogConfig is served by DataloggerGetBuffer. Because the enum member and the
                    // method have different names, searching for one will not find the other. The
                    // FTManager_DataloggerSettings case further down calls a different builder.
                    case FTAdjust.Adjust.RamParameterType.LogConfig:
                        buffer.Add(DataloggerGetBuffer());
                        break;




                    // The fast-adjust values are divided by 0.1 and narrowed with Convert.ToInt16,
                    // which rounds to the nearest integer with ties to even rather than
                    // truncating. For example, 2.5 becomes about 25.0 and then 25, and -1.3 gives
                    // about -13.0 and then -13. The rounding absorbs the tiny floating-point error
                    // that dividing by 0.1 introduces. A value beyond roughly -3276.8 to 3276.7
                    // leaves the Int16 range, and Convert.ToInt16 throws OverflowException, which
                    // the catch below wraps.
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                        // The converted short itself is appended, through an Add overload that
                        // accepts a short, rather than a block returned by a builder.
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;

                    // InjFastAdjustB applies the same scaling and rounding as A, so it has the
                    // same overflow limits. The only difference is that it reads Inj_FastAdjust_B.
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;

                    // IgnFastAdjust applies the same divide-by-0.1 and round to Ign_FastAdjust,
                    // read from IgnTables rather than InjTables. A value of 0.05, for instance,
                    // becomes about 0.5 and rounds to even, giving 0.
                    case FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                        buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;



                    // From here most cases call EcuTableGetBuffer with five arguments: the table
                    // object from Ajuste, a text label, and three ValueTypeEnum values. The legacy
                    // MAP tables for A and B pass M_1, M_1000, M_1000. The label is a separate
                    // literal, not derived from the field, so renaming one leaves the other
                    // unchanged.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // Banks A and B of each injection table are separate cases with identical
                    // ValueTypeEnum triples. Changing one bank's triple without the other would
                    // make the two banks diverge.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The legacy TPS tables differ from the legacy MAP ones only in the second
                    // ValueTypeEnum argument, M_10 instead of M_1000.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy auxiliary RPM table passes M_1, M_1, M_10. The cylinder trim RPM
                    // table and the Inj_Fase table further down use the same triple.
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;



                    // The non-legacy main MAP tables use the same M_1, M_1000, M_1000 triple as
                    // their legacy counterparts. The two generations differ only in source field,
                    // label and RamParameterType, not in the arguments passed here.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The non-legacy TPS tables likewise keep the legacy TPS triple, M_1, M_10,
                    // M_1000.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The idle TPS table passes M_1 in the middle, whereas the main TPS tables
                    // pass M_10 there. Both end in M_1000.
                    case FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary MAP table passes M_1, M_1000, M_10. Its TPS and temperature
                    // siblings keep the same first and last arguments but use M_10 in the middle.
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The auxiliary TPS, engine-temperature and air-temperature tables share the
                    // triple M_1, M_10, M_10, so only the table object and the label tell these
                    // three cases apart.
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The first-pulse table is the only injection table in this method whose third
                    // argument is M_1. Its middle argument is M_10, the same as the engine start
                    // table's.
                    case FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The engine start table passes M_1, M_10, M_10, the same as the auxiliary
                    // temperature tables.
                    case FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The post-start enrichment table starts with M_10 and has M_1 in the middle.
                    // The fast and decay pulse tables use the same order, but they end in M_1000
                    // instead of M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The three injection cylinder trim tables all pass M_1 in the middle and M_10
                    // last. They differ only in the first argument: M_1 for RPM, M_1000 for MAP
                    // and M_100 for time.
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, "Inj_CylinderTrim_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The fast and decay pulse tables pass the identical triple M_10, M_1, M_1000.
                    // Either case could be copied to add a sibling table with the same arguments.
                    case FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The dead-time tables for banks A and B pass M_1, M_100, M_1000. The ignition
                    // dwell table further down uses the same triple.
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // Inj_Fase is sent with its field name as the label, and with M_1, M_1, M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_Fase:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The lambda target tables follow the main fuel tables: MAP passes M_1,
                    // M_1000, M_1000 and TPS passes M_1, M_10, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The closed-loop tables for both banks end in M_10 instead of M_1000. Their
                    // middle argument is M_1000 for MAP and M_10 for TPS.
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // Closed-loop TPS tables A and B both pass M_1, M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The lambda limit tables reuse the closed-loop triples: M_1, M_1000, M_10 for
                    // MAP and M_1, M_10, M_10 for TPS.
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // Each of the four lambda time and stage tables uses a different triple, so
                    // none can be copied from its neighbour. Time passes M_1, M_100, M_1000; RPM
                    // stage passes M_1, M_1, M_1000; time stage passes M_100, M_1, M_1000; and
                    // time limits pass M_1, M_100, M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The flex-fuel MAP tables start with M_1000, as the cylinder trim MAP table
                    // does, and their TPS counterparts start with M_10. All four flex-fuel main
                    // and lambda tables pass M_10 in the middle. The lambda variants end in
                    // M_1000; the main ones end in M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The flex-fuel start prime and fast tables both pass M_1, M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The automatic gearbox tables are read from FuncTables rather than InjTables.
                    // The gear change and lockup tables pass M_1, M_10, M_1.
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The line pressure table, its two trims and the accumulator table all pass
                    // M_1, M_10, M_10, differing from the gear change table only in the last
                    // argument.
                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The Lockup_Table field is sent with the label AutoGearbox_Lockup_Table, so
                    // searching for the field name will not find the label.
                    case FTAdjust.Adjust.RamParameterType.Lockup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;



                    // The ProNitro injection tables come from InjTables, the ProNitro ignition
                    // table from IgnTables, and the stage and cut tables from FuncTables. This one
                    // feature's tables are spread across three containers within Ajuste. Table A
                    // passes M_1, M_1, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The ProNitro pressure table passes M_1, M_10, M_10, and the cylinder table
                    // passes M_1, M_1, M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ProNitro ignition table shares its triple, M_1, M_1, M_10, with the
                    // ProNitro cylinder injection table.
                    case FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The ProNitro stage time, injection-off and ignition-off tables end in M_100.
                    // The stage RPM table passes M_1 in all three positions.
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;


                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;


                    case FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    case FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;




                    // Among the legacy ignition tables, the main RPM table passes M_1, M_1, M_10.
                    // The legacy auxiliary MAP and TPS tables use the same triples as the current
                    // auxiliary MAP and TPS tables below.
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;



                    // Every ignition table from the main MAP table to the air-temperature table
                    // ends in M_10. The middle argument is M_1000 for the MAP-based tables and
                    // M_10 for the TPS and temperature tables.
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The auxiliary ignition MAP table passes the same triple as the main ignition
                    // MAP table, M_1, M_1000, M_10.
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;



                    // Ignition cylinder trim has one base table and one time table, whereas
                    // injection has RPM, MAP and time variants. Their triples match the injection
                    // RPM and time trims: M_1, M_1, M_10 and M_100, M_1, M_10.
                    case FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The dwell tables pass M_100 in the middle and M_1000 last. The map-volt
                    // variant also starts with M_1000, and the RPM-volt variant starts with M_1.
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The rotary split tables pass M_1, M_1000, M_10 for MAP and M_1, M_10, M_10
                    // for TPS, the same as the main ignition MAP and TPS tables.
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The energy table is the only ignition table in this method whose last
                    // argument is M_1; its middle argument is M_1000.
                    case FTAdjust.Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;



                    // This case reads Ign_Startup_Temp_Table, but its enum member name leaves out
                    // the temperature part, so this case is the only link between the two names.
                    // It passes M_1, M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.Ign_Startup_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The ignition flex-fuel tables use the same triples as the injection
                    // flex-fuel main tables: M_1000, M_10, M_10 for MAP and M_10, M_10, M_10 for
                    // TPS.
                    case FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The mechanical fuel stages table passes M_1, M_1, M_10.
                    case FTAdjust.Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The time-based function tables pass M_100 in the middle. The rev limiter
                    // ends in M_1, while timing retard and enrichment end in M_10.
                    case FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro and boost control tables come in RPM, time and speed forms. RPM
                    // and speed pass M_1, M_1, M_10, and time passes M_1, M_100, M_10, for both
                    // nitro and boost.
                    case FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The two-step spool table puts M_1000 in the middle, as the MAP-based tables
                    // do, and ends in M_10.
                    case FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro timing retard passes M_1, M_1, M_10. Nitro MAP enrichment passes M_1,
                    // M_1000, M_10, and nitro TPS enrichment passes M_1, M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // ETC slew, ETC reference and both idle target position tables pass M_1, M_10,
                    // M_10.
                    case FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Idle post-start position passes M_1, M_1, M_10. Idle target RPM passes M_1,
                    // M_10, M_1, and idle post-start RPM passes M_1 in all three positions.
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Several cases read fields whose names end in NEW, such as
                    // Func_GearRetard_NEW_Table, while their RamParameterType member has no such
                    // suffix. Gear retard passes M_1, M_1, M_10.
                    case FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The crankshaft time retard value and RPM tables share the first two
                    // arguments, M_1 and M_100. The last argument differs: M_10 for the value
                    // table and M_1 for the RPM table.
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;



                    // The driveshaft retard tables come in Sup and Inf pairs, and both members of
                    // a pair pass the same triple. The value tables end in M_10.
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The driveshaft RPM tables, both Sup and Inf, and the driveshaft rev limiter
                    // RPM table pass M_1, M_100, M_1.
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;


                    // Gear enrichment passes the same triple as gear retard, M_1, M_1, M_10, and
                    // also reads a NEW field.
                    case FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;



                    // The driveshaft speed retard tables, both Sup and Inf, and the speed rev
                    // limiter table pass M_1, M_100, M_1, matching the RPM group above.
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear change enrichment passes M_1, M_100, M_10, like the time-based retard
                    // and enrichment tables.
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The PWM-based nitro enrichment and retard tables pass M_1, M_10, M_10. The
                    // second nitro stage's PWM-based tables further down use the same triple.
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The crankshaft and driveshaft time cut tables all pass M_1, M_100, M_1.
                    case FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The wastegate target time table passes M_1, M_100, M_1000. Its label carries
                    // a Func_ prefix that the FuncTables field name lacks.
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The wastegate dead-time table starts with M_100, has M_1000 in the middle
                    // and ends in M_100. The second wastegate's dead-time table repeats this
                    // triple.
                    case FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The wastegate target RPM table passes M_1, M_1, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM output MAP control table passes M_1, M_1000, M_10.
                    case FTAdjust.Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Ten gear-specific target time tables follow, one for each gear from 1 to 10,
                    // all passing M_1, M_100, M_1000. Each gear has its own enum member and case,
                    // with no loop, so a change to one gear's triple must be repeated by hand for
                    // the other nine.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The wheelie tables start with M_10 and pass M_100 in the middle. Whether
                    // height or yaw rate drives them, the retard tables end in M_10 and the cut
                    // tables end in M_1.
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The gear-specific target RPM tables for gears 1 to 10 all pass M_1, M_1,
                    // M_1000, matching the single wastegate target RPM table.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;





                    // The hard cut RPM table passes M_1, M_10, M_1. The hard cut gear table
                    // further down passes M_1 in all three positions.
                    case FTAdjust.Adjust.RamParameterType.HardCut_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The auxiliary pump pulse time table ends in M_100. It is the only table in
                    // this group of six to do so.
                    case FTAdjust.Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The line lock PWM table and the Eletro1 PWM duty table both pass M_1, M_10,
                    // M_10.
                    case FTAdjust.Adjust.RamParameterType.LineLock_PWM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The throttle position limit table and the gear change retard table both pass
                    // M_1, M_100, M_10.
                    case FTAdjust.Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;




                    // Traction control has six time tables, six RPM tables and six speed tables,
                    // each selected by its own enum member. All eighteen start and end with M_10.
                    // The middle argument is M_100 for the time tables and M_1 for the RPM and
                    // speed tables.
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The RPM and speed traction tables pass exactly the same triple, M_10, M_1,
                    // M_10, so only the table object and the label distinguish them.
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;





                    // The flex-fuel wastegate table and the flex-fuel maximum pressure alert table
                    // end in M_1000, while the flex-fuel generic PWM table ends in M_10. All three
                    // pass M_1, M_10 first.
                    case FTAdjust.Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    case FTAdjust.Adjust.RamParameterType.FlexFuel_GenPWM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The second nitro stage follows the first stage's control pattern: RPM and
                    // speed pass M_1, M_1, M_10, and time passes M_1, M_100, M_10.
                    case FTAdjust.Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // Second-stage timing retard passes M_1, M_1, M_10, and second-stage MAP
                    // enrichment passes M_1, M_1000, M_10. Both match the first stage's
                    // corresponding tables.
                    case FTAdjust.Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    case FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Second-stage TPS enrichment and both second-stage PWM-based tables pass M_1,
                    // M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Retard:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The VVTI target tables start with M_1000 for MAP and M_10 for TPS. All four,
                    // intake and exhaust alike, pass M_1 in the middle and M_10 last.
                    case FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The wastegate target speed table passes M_1, M_1, M_1000, the same triple as
                    // the target RPM tables.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;




                    // The second wastegate controller's single tables use the first controller's
                    // triples: RPM and speed pass M_1, M_1, M_1000, time passes M_1, M_100,
                    // M_1000, and dead time passes M_100, M_1000, M_100. Only some of these labels
                    // carry the Func_ prefix.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_DeadTime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The ten gear time tables for the second wastegate, gears 1 to 10, all pass
                    // M_1, M_100, M_1000, as the first wastegate's gear time tables do.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The ten gear RPM tables for the second wastegate all pass M_1, M_1, M_1000.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;





                    // The ALS opening table passes M_1, M_1, M_10.
                    case FTAdjust.Adjust.RamParameterType.ALS_Opening_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // HardCut_Gear_Table passes M_1 in all three positions, like the LED bar
                    // tables at the end of the switch.
                    case FTAdjust.Adjust.RamParameterType.HardCut_Gear_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The minimum oil pressure alert table is sent under the label
                    // Alert_MinOilPress_RPM_Table, which lacks the s of the Alerts_ field name. It
                    // passes M_1, M_1, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Alerts_MinOilPress_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;




                    // The Egate target tables follow the wastegate layout: RPM and speed pass M_1,
                    // M_1, M_1000, and time passes M_1, M_100, M_1000. Their labels start with
                    // Func_EGate, which differs in spelling from the Egate field names.
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // The ten Egate gear time tables, gears 1 to 10, all pass M_1, M_100, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;




                    // The ten Egate gear RPM tables, gears 1 to 10, all pass M_1, M_1, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Egate_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;








                    // The EGate target position by RPM table ends in M_100. The two EGate flow
                    // tables that follow pass M_1, M_100, M_100.
                    case FTAdjust.Adjust.RamParameterType.EGateCtrl_Target_Position_RPM:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;


                    case FTAdjust.Adjust.RamParameterType.EGate1Ctrl_Flow_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    case FTAdjust.Adjust.RamParameterType.EGate2Ctrl_Flow_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;






                    // The ETC open cases cover one GN table plus one table for each gear from 1 to
                    // 10. All eleven pass M_1, M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_GN_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Open_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The EGate initial position target table passes M_1, M_1000, M_100. Its label
                    // ends in Tbl rather than Table.
                    case FTAdjust.Adjust.RamParameterType.EGate_PosInit_Tar_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;


                    case FTAdjust.Adjust.RamParameterType.EGate_P_Var_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.EGate_I_Var_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.EGate_D_Var_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;




                    // The nitro MAP control tables for both stages pass M_1, M_1000, M_10. The
                    // second-stage case appearing first has no effect, because each case is
                    // selected by value, not by position.
                    case FTAdjust.Adjust.RamParameterType.Nitro2_MAP_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Nitro1_MAP_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The boost gear time tables for gears 1 to 10 pass M_1, M_100, M_10, the same
                    // triple as the single boost time control table.
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Boost_Gear2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The boost gear RPM tables for gears 1 to 10 pass M_1, M_1, M_10, the same
                    // triple as the boost RPM control table.
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTAdjust.Adjust.RamParameterType.Boost_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Gear10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The first-stage nitro gear RPM tables pass M_1, M_1, M_10 for each of gears
                    // 1 to 10.
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The second-stage nitro gear RPM cases read the Nitro2 fields and pass the
                    // same M_1, M_1, M_10 triple as the first stage.
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;





                    // The first-stage nitro gear time tables pass M_1, M_100, M_10 for gears 1 to
                    // 10.
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear1_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear2_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear3_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear4_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear5_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear6_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear7_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear8_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear9_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro1_Gear10_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;



                    // The second-stage nitro gear time tables pass the same M_1, M_100, M_10
                    // triple for gears 1 to 10.
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear1_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear2_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear3_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear4_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear5_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear6_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear7_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear8_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear9_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro2_Gear10_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;



                    // The LED configuration comes from its own builder, whereas the two LED bar
                    // tables below go through EcuTableGetBuffer.
                    case FTAdjust.Adjust.RamParameterType.LedsConfig:
                        buffer.Add(LedsConfigGetBuffer());
                        break;

                    // Both LED bar tables pass M_1 in all three positions. The RPM case reads the
                    // NEW variant of its field.
                    case FTAdjust.Adjust.RamParameterType.LedBar_Color_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTAdjust.Adjust.RamParameterType.LedBar_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;



                    // The security configuration is delegated to SecurityConfigGetBuffer, and its
                    // result is appended unchanged.
                    case FTAdjust.Adjust.RamParameterType.SecurityConfig:
                        buffer.Add(SecurityConfigGetBuffer());
                        break;



                    // FTManager_DataloggerSettings has its own builder, separate from the
                    // LogConfig case above.
                    case FTAdjust.Adjust.RamParameterType.FTManager_DataloggerSettings:
                        buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // Any RamParameterType without a case, including a numeric value that names no
                    // enum member, ends here. The method then returns null rather than an empty
                    // buffer, and throws nothing, so callers must check for null themselves.
                    default:
                        buffer = null;
                        break;
                }

            }
            catch (Exception ex)
            {
                // The wrapper keeps the original exception as InnerException and names the
                // requested type through the enum's ToString, so a failure while building
                // EngineConfig reads "GetBuffer error in EngineConfig". Bytes already appended by
                // the failing case are dropped along with the buffer.
                Exception _ex = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                throw _ex;
            }

            // This point is reached only after a case completes or after default. The caller
            // therefore gets either the filled buffer or null, never a partial buffer from a case
            // that threw.
            return buffer;
     
        }
    }
}
