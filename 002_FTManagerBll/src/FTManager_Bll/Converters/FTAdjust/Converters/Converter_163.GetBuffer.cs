/*
 * Turns one RAM parameter identifier into the bytes that represent it, read from the current
 * adjustment held in Ajuste. GetBuffer starts with an empty ByteArray, picks a single case by the
 * requested RamParameterType and appends what the matching serializer of this class returns. These
 * serializers are section helpers such as ConfigGetBuffer or InterfaceGetBuffer,
 * OutSensorGetBuffer and InSensorGetBuffer for I/O slots, and EcuTableGetBuffer for lookup tables;
 * the three fast-adjust values instead append a single Int16. Only the OutputConfig case appends
 * more than one piece, concatenating 32 output slots in a fixed order. An identifier with no case
 * yields null rather than an empty buffer, and any exception raised while building is rethrown
 * wrapped with the parameter's name.
 */
using System;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// ECU Configuration 1.6.3
    /// </summary>
    public partial class Converter_163 : IConverter
    {

        /// <summary>
        /// Obtém um buffer com os dados referentes ao parâmetro solicitado
        /// </summary>
        /// <param name="ramParameter">parâmetro referente aos dados a serem retornados</param>
        public ByteArray GetBuffer(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter)
        {
            // The buffer starts empty and grows only through Add calls. Each case below adds
            // either one piece or, for OutputConfig, 32 pieces, so the final length is the sum of
            // the pieces appended for the single case taken. Only the default branch replaces this
            // reference, setting it to null.
            ByteArray result = new ByteArray();

            // Everything that reads Ajuste or calls a serializer sits inside this block. A null
            // Ajuste, a null sub-object such as InjTables, an Int16 overflow or any failure thrown
            // inside a helper therefore all reach the same catch below. The method then leaves
            // with a wrapped exception instead of a partial buffer.
            try
            {
                // Exactly one case runs per call, and each break ends the work on the buffer,
                // since C# allows no fall-through between non-empty sections. The enum value alone
                // selects the serializer and the data source within Ajuste, plus, for tables, the
                // three ValueTypeEnum arguments. A RamParameterType with no case here returns
                // null.
                switch (ramParameter)
                {
                    // Engine configuration has two identifiers with two separate serializers. This
                    // v1 identifier always goes to ConfigGetBuffer, never to the v2 serializer, so
                    // the caller decides which one runs by the enum value it passes.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EngineConfig:
                        result.Add(ConfigGetBuffer());
                        break;

                    // The v2 identifier routes to Config_V2_GetBuffer. Nothing here switches
                    // between the two engine-config serializers on its own; only the requested
                    // enum value decides.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.EngineConfig_v2:
                        result.Add(Config_V2_GetBuffer());
                        break;

                    // This is the one case that concatenates several pieces: 32 output slots, each
                    // serialized by OutSensorGetBuffer together with a label string equal to its
                    // property name. The order is A1–A8, B1–B8, C1–C4, then A9–A16, then C5–C8,
                    // which is not alphabetical. Each slot's bytes land right after the previous
                    // slot's, so moving, removing or inserting a line shifts every later slot.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.OutputConfig:
                        // This is the first slot of the sequence. Every later slot's position
                        // depends on the sizes of all slots before it, so a change in what
                        // OutSensorGetBuffer writes for one slot moves all the slots that follow.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group follows the eight A slots directly. With 8 A slots and 8 B
                        // slots before it, the C1 entry below is the 17th piece appended.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1–C4 are appended here. C5–C8 are held back until after A16, so
                        // the C group is split in two around the second A group.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9–A16 resume the A group after C4. A9 is therefore the 21st piece
                        // appended (8 A + 8 B + 4 C before it), not the 9th.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // The last four C slots close the sequence. C5 is the 29th piece and C8
                        // the 32nd, which is the total number of output slots this case writes.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        // The break comes only after all 32 slots, so a caller asking for
                        // OutputConfig always gets the whole set at once, never a single output.
                        break;

                    // Each of the twenty SensorNConfig identifiers serializes just one input slot,
                    // Config_In_N with the same N, through InSensorGetBuffer. Unlike outputs,
                    // inputs are requested one at a time, so each returned buffer holds a single
                    // sensor.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor1Config:
                        // Slot 1 pairs Sensor1Config with Config_In_1 and the label "Config_In_1".
                        // The same three-way match of enum number, property suffix and label holds
                        // for every case through 20.
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor2Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor3Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor4Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor5Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor6Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor7Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor8Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor9Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    // Numbering carries on unchanged past 9. Sensor10Config reads Config_In_10
                    // rather than a zero-based index, so the enum number and property suffix agree
                    // in all twenty cases.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor10Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor11Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor12Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor13Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor14Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor15Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor16Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor17Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor18Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor19Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;

                    // Sensor20Config is the last input slot handled here. Any sensor identifier
                    // not listed falls to the default branch and returns null.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Sensor20Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // From here on, sections with their own structure each go to a dedicated
                    // serializer that takes no arguments. Whatever those serializers write comes
                    // from the instance, not from anything this method passes in.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                        result.Add(InterfaceGetBuffer());
                        break;

                    // The three secondary dashboard pages have separate identifiers and separate
                    // serializers, and each request returns one page. There is no case that
                    // appends all three together.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_1:
                        result.Add(DashSecondary_1_GetBuffer());
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_2:
                        result.Add(DashSecondary_2_GetBuffer());
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_3:
                        result.Add(DashSecondary_3_GetBuffer());
                        break;

                    // CAN settings and general sensor settings are separate requests, each
                    // producing one section from its own serializer.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CanSettings:
                        result.Add(CanSettingsGetBuffer());
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.SensorsSettings:
                        result.Add(SensorsSettingsGetBuffer());
                        break;

                    // LogConfig goes to DataloggerGetBuffer. The FTManager_DataloggerSettings
                    // identifier near the end of the switch uses
                    // DataloggerFTManagerSettingsGetBuffer instead, so the two identifiers are not
                    // interchangeable.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LogConfig:
                        result.Add(DataloggerGetBuffer());
                        break;

                    // The three fast-adjust cases are the only ones that append a bare number
                    // rather than a helper's buffer. The value is divided by 0.1 and converted to
                    // a 16-bit signed integer, so it is carried as a count of tenths.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                        // Convert.ToInt16 on a double rounds to the nearest integer (ties to even)
                        // instead of truncating. This matters because dividing by 0.1 is inexact
                        // in binary: 1.5 comes out at about 15 and is written as 15, and -2.3 is
                        // written as -23. Results outside -32768..32767, that is inputs beyond
                        // roughly ±3276.7, throw OverflowException, which the catch wraps.
                        result.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_A) / 0.1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                        // Bank B uses the same scaling as bank A, so 0.5 in Inj_FastAdjust_B is
                        // written as 5 and -10 as -100. The two banks are requested separately and
                        // never share one buffer.
                        result.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_B) / 0.1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                        // Ignition fast adjust follows the same tenths rule. A value of 2.5
                        // divides to about 25 and is written as 25. A value of 4000 would need
                        // 40000, past the Int16 limit, and ends in the wrapped exception rather
                        // than a clipped value.
                        result.Add(Convert.ToInt16((Ajuste.IgnTables.Ign_FastAdjust) / 0.1));
                        break;

                    // Every table case from here on has one shape: a table object from Ajuste, a
                    // label string and three ValueTypeEnum arguments, all handed to
                    // EcuTableGetBuffer. The triple is fixed per table in this switch, so two
                    // tables with the same triple are passed identically and differ only in data
                    // and label.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The legacy main MAP table passes M_1, M_1000, M_1000. That is the same
                        // triple as the current Inj_MainMap_A_Table further down, so the legacy
                        // and current forms reach EcuTableGetBuffer with matching arguments.
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // TPS-keyed main tables change the middle argument to M_10 and keep M_1000
                    // last. Comparing with the MAP cases above, the second argument is the only
                    // difference between the MAP and TPS versions of the same table.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary RPM legacy table passes M_1, M_1, M_10. No non-legacy
                    // auxiliary RPM injection case appears in this switch, so this table is
                    // reached only through its legacy identifier.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Current main tables repeat the legacy triples exactly (MAP: M_1, M_1000,
                    // M_1000; TPS: M_1, M_10, M_1000). They read different properties, for example
                    // Inj_MainMap_A_Table versus Inj_MainMapTable_A_Legacy, so each form can be
                    // requested on its own.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Banks A and B of each main table pass the same triple. Only the property and
                    // the label tell the bank apart.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // TPS idle passes M_1, M_1, M_1000, unlike the main TPS tables, whose middle
                    // argument is M_10. Its label matches the property name Inj_TpsIdle_Table.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Auxiliary MAP, TPS and temperature tables end in M_10 rather than the M_1000
                    // of the main tables. The MAP one keeps M_1000 in the middle; the TPS one and
                    // both temperature ones use M_10 there.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The first-pulse table passes M_1, M_10, M_1. The property and the label are
                    // both spelled Inj_FirtPulse_Table. The compiler checks the property name, but
                    // not the label string, so the label can only be changed by hand.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Engine start passes M_1, M_10, M_10, the same triple as the auxiliary TPS
                    // and temperature tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Post-start enrichment passes M_10, M_1, M_10, one of the injection tables
                    // whose first argument is M_10. The fast and decay pulse tables below also
                    // start with M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The two cylinder-trim tables share their last two arguments (M_1, M_10) and
                    // differ in the first: M_1 for the RPM form, M_1000 for the MAP form. Here
                    // M_1000 sits in the first position, not the second as in the main MAP tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Fast and decay pulse tables use the identical triple M_10, M_1, M_1000.
                    // EcuTableGetBuffer receives them the same way, and only the table data and
                    // label tell them apart.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Dead-time tables for banks A and B both pass M_1, M_100, M_1000. M_100 in
                    // the middle also appears in the lambda-time, dwell and time-based function
                    // tables below.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Inj_Fase passes M_1, M_1, M_10, the same triple as the cylinder-trim RPM
                    // table. Its label reuses the property's spelling.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Fase:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Lambda target tables keep M_1000 last, like the main fuel tables. The MAP
                    // form uses M_1000 in the middle and the TPS form uses M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Closed-loop tables come as MAP and TPS pairs for banks A and B. All four end
                    // in M_10, with M_1000 or M_10 in the middle depending on MAP or TPS. The
                    // lambda-limits pair that follows repeats this pattern.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Lambda limits pass M_1, M_1000, M_10 for MAP and M_1, M_10, M_10 for TPS,
                    // matching the closed-loop tables rather than the lambda target tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The four lambda time and stage tables vary more than most. Time passes M_1,
                    // M_100, M_1000 and RPM stage passes M_1, M_1, M_1000. Time stage passes
                    // M_100, M_1, M_1000, moving M_100 to the first position. Time limits pass
                    // M_1, M_100, M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Flex-fuel injection tables put the MAP-style M_1000 or TPS-style M_10 in the
                    // first argument instead of the second. Main MAP passes M_1000, M_10, M_10 and
                    // main TPS passes M_10, M_10, M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Start-prime and fast flex-fuel tables share M_1, M_10, M_10, the same triple
                    // as the auxiliary temperature tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Flex-fuel lambda tables match the flex-fuel main tables in the first
                    // argument but end in M_1000, as the other lambda target tables here do.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Automatic gearbox tables read from FuncTables, not InjTables. Gear change
                    // and lockup share M_1, M_10, M_1, while the line-pressure, trim and
                    // accumulator tables use M_1, M_10, M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Lockup is the one gearbox case whose label differs from its property name.
                    // It reads Lockup_Table but passes "AutoGearbox_Lockup_Table", so a search for
                    // either string alone finds only one side.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Lockup_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Pro-nitro cases draw on three sources. The injection A, pressure and
                    // cylinder tables come from InjTables, the ignition table from IgnTables, and
                    // the stage and cut-off tables from FuncTables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The pro-nitro ignition table passes M_1, M_1, M_10, the same as the
                    // pro-nitro cylinder table above, despite coming from IgnTables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Stage-time, injection-off and ignition-off pro-nitro tables end in M_100.
                    // Stage-RPM is the only pro-nitro table passing M_1 in all three positions.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Legacy ignition tables (main RPM, auxiliary MAP, auxiliary TPS) all end in
                    // M_10, like the current ignition tables. The MAP one again has M_1000 in the
                    // middle.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Ignition main and auxiliary tables follow the injection auxiliary pattern:
                    // M_1, M_1000, M_10 for MAP, and M_1, M_10, M_10 for TPS and both temperature
                    // tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Ignition uses a single cylinder-trim table passing M_1, M_1, M_10, whereas
                    // injection has separate RPM and MAP trim tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Dwell passes M_1, M_100, M_1000, the same triple as the injector dead-time
                    // tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Rotary split tables copy the ignition main triples exactly: M_1, M_1000,
                    // M_10 for MAP and M_1, M_10, M_10 for TPS.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Dwell-by-voltage tables end in M_1000 like Ign_Dwell_Table. The MAP form
                    // starts with M_1000, the RPM form with M_1, and both keep M_100 in the
                    // middle.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The energy table puts M_1000 in the middle and M_1 last. It is the only
                    // table read from IgnTables whose last argument is M_1.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_Startup_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Ignition flex-fuel tables use the same triples as the injection flex-fuel
                    // main tables: M_1000, M_10, M_10 for MAP and M_10, M_10, M_10 for TPS.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The mechanical-fuel stages table passes M_1, M_1, M_10 and is read from
                    // IgnTables like the other ignition cases.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Time-based function tables read from FuncTables and put M_100 in the middle.
                    // The rev limiter ends in M_1, while timing retard and enrichment end in M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro and boost controllers each have RPM, time and speed tables. In both
                    // families RPM and speed pass M_1, M_1, M_10, while time passes M_1, M_100,
                    // M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Two-step spool uses the MAP-style triple M_1, M_1000, M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro enrichment comes in a MAP form (M_1, M_1000, M_10) and a TPS form
                    // (M_1, M_10, M_10), matching the ignition auxiliary MAP and TPS triples.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Throttle-control and idle-position tables share M_1, M_10, M_10, except
                    // post-start position, which passes M_1, M_1, M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Idle RPM targets end in M_1. Target RPM passes M_1, M_10, M_1, and
                    // post-start RPM passes M_1 in all three positions.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear retard and gear enrichment, read from the _NEW_ properties, both pass
                    // M_1, M_1, M_10. Gear-change enrichment and gear-change retard further down
                    // put M_100 in the middle instead.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Crank-shaft and drive-shaft timed tables all pass M_100 in the middle. The
                    // value tables end in M_10; the RPM, speed and rev-limiter tables end in M_1.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Drive-shaft tables come in Sup and Inf pairs. Both members of each pair pass
                    // the identical triple, so only the property and label separate them.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // A case's place in the switch has no effect on which case runs, since
                    // matching is by value. Gear_Enrich_Table sits among the drive-shaft cases
                    // without changing how they are handled.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro PWM-based enrichment and retard both pass M_1, M_10, M_10, as do the
                    // second nitro controller's PWM-based tables further down.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Rev- and speed-limiter cut tables for crank and drive shaft share M_1,
                    // M_100, M_1, the same triple as the timed rev-limiter tables above.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // This wastegate label carries a Func_ prefix the property lacks:
                    // Wstgt_Target_Time_Table is passed as "Func_Wstgt_Target_Time_Table". The
                    // dead-time and RPM tables below also have the prefix, but the per-gear and
                    // speed tables do not.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Wastegate dead time passes M_100, M_1000, M_100. It is one of only two
                    // tables with M_100 at both ends; the other is Wstgt2_DeadTime_Table.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Wastegate RPM targets pass M_1, M_1, M_1000, as do the per-gear RPM and
                    // speed targets. Time targets pass M_1, M_100, M_1000.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM output MAP table uses the MAP-style triple M_1, M_1000,
                    // M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Per-gear time targets run G1 to G10, each reading
                    // Wstgt_Target_Gear_N_Time_Table with N matching the enum and the label. All
                    // ten share M_1, M_100, M_1000.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Wheelie tables start with M_10, which is uncommon among function tables. All
                    // four put M_100 in the middle; the two time-retard tables end in M_10 and the
                    // two time-cut tables end in M_1.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Per-gear RPM targets G1–G10 mirror the time targets, with M_1 in the middle
                    // instead of M_100.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Hard-cut RPM passes M_1, M_10, M_1. The gear-based hard-cut table further
                    // down passes M_1 in all three positions.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.HardCut_RPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The auxiliary pump table passes M_1, M_10, M_100. Among function tables,
                    // M_100 as the last argument also appears in the pro-nitro stage-time and
                    // cut-off tables and the two wastegate dead-time tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LineLock_PWM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Max throttle position and gear-change retard share M_1, M_100, M_10, the
                    // same as the time-based timing retard and enrichment tables.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Gear_Change_Retard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Traction control has six numbered tables for each of TPS-time, TPS-RPM and
                    // TPS-speed. All eighteen start and end with M_10; the time tables put M_100
                    // in the middle, and the RPM and speed tables put M_1 there.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The speed identifiers read properties named TractionCtrl_Tps_Spd_N, and the
                    // labels use that same short form rather than the enum's Speed spelling.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // In the flex-fuel function tables, the wastegate table and the max-pressure
                    // alert end in M_1000 and the generic PWM table ends in M_10. All three have
                    // M_10 in the middle.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.FlexFuel_GenPWM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second nitro controller repeats the first controller's triples table for
                    // table. RPM and speed pass M_1, M_1, M_10 and time passes M_1, M_100, M_10.
                    // Enrichment MAP passes M_1, M_1000, M_10, and the TPS and PWM-based tables
                    // pass M_1, M_10, M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Nitro2_PWMBased_Retard:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Variable valve timing target tables put M_1000 (MAP) or M_10 (TPS) first,
                    // M_1 in the middle and M_10 last, the same arrangement for intake and
                    // exhaust. Identifiers, properties and labels all keep the Exaust spelling.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The speed-based wastegate target passes M_1, M_1, M_1000 like the RPM
                    // targets, and its label has no Func_ prefix.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate block repeats the first one's triples one for one. Its
                    // RPM, time and dead-time labels carry the Func_ prefix while the speed and
                    // per-gear labels do not, exactly as in the first block.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate's dead time passes M_100, M_1000, M_100, identical to
                    // the first wastegate's dead-time table.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_DeadTime_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Gear time targets for the second wastegate read
                    // Wstgt2_Target_Gear_N_Time_Table for N from 1 to 10, each with M_1, M_100,
                    // M_1000.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear RPM targets for the second wastegate read
                    // Wstgt2_Target_Gear_N_RPM_Table for N from 1 to 10, each with M_1, M_1,
                    // M_1000.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // ALS opening passes M_1, M_1, M_10.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.ALS_Opening_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.HardCut_Gear_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The minimum-oil-pressure alert reads Alerts_MinOilPress_RPM_Table but is
                    // labelled "Alert_MinOilPress_RPM_Table", so the label and the property name
                    // differ by one letter.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.Alerts_MinOilPress_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // LED configuration is a section with its own serializer. The LED bar colour
                    // and RPM tables right after it go through EcuTableGetBuffer with M_1 in all
                    // three positions.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LedsConfig:
                        result.Add(LedsConfigGetBuffer());
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LedBar_Color_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.LedBar_RPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Security configuration is serialized by its own helper with no arguments,
                    // like the other section cases.
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.SecurityConfig:
                        result.Add(SecurityConfigGetBuffer());
                        break;

                    // NEW FTMANAGER DATALOGGER SETTINGS
                    case FTManager_Bll.FTAdjust.Adjust.RamParameterType.FTManager_DataloggerSettings:
                        // This serializer is separate from DataloggerGetBuffer used by LogConfig,
                        // so the two datalogger identifiers are served by different code.
                        result.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    // Any RamParameterType without a case lands here. That includes any enum
                    // member not listed above and any integer cast to the enum that names no
                    // member.
                    default:
                        // Returning null rather than the empty buffer lets a caller tell an
                        // unsupported parameter from a supported one whose serializer wrote
                        // nothing. Callers must therefore check for null before using the result.
                        result = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The wrapper's message carries the parameter's enum name, for example "GetBuffer
                // error in Inj_Fase", or the number if the value names no member. The original
                // exception is kept as InnerException, so its type and stack trace can still be
                // reached there.
                Exception nex = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Throwing the wrapper means no partial buffer escapes. Anything appended before
                // the failure, such as the first slots of OutputConfig, is discarded along with
                // result.
                throw nex;
            }
            // This is reached only when no exception was thrown. The value is the filled buffer
            // for a handled case, or null from the default branch.
            return result;
        }
    }
}
