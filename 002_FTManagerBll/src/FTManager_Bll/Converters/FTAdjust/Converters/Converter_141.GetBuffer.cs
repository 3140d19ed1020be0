/*
 * Encodes one named block of the adjustment held in Ajuste into a ByteArray, chosen by a
 * RamParameterType value. GetBuffer switches on that value and hands each case to a helper.
 * Configuration helpers take no arguments. Sensor helpers take one IOSensors entry and its label.
 * EcuTableGetBuffer takes a table, a label and three ValueTypeEnum selectors. The three
 * fast-adjust values are converted straight to Int16. Every handled case appends into one fresh
 * buffer, so the order of Add calls fixes the byte layout. Unhandled values yield null, and any
 * exception from a helper is rethrown wrapped with the parameter's name.
 */
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {
        /// <summary>
        /// Builds a new buffer on every call and caches nothing, so two calls for the same
        /// parameter each read the current Ajuste state again. A null result comes only from the
        /// default branch and means the parameter has no case here; it is distinct from an empty
        /// block.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Declared outside the try so that the default branch can replace it with null and the
            // return after the catch can still reach it.
            ByteArray output = new ByteArray();

            // The try covers the whole switch. A failure in any helper, a null member of Ajuste
            // dereferenced in a case, or an Int16 overflow in a fast-adjust case all leave through
            // the single catch below.
            try
            {
                // Each case appends to the same output and ends with break, and none falls
                // through, so each call encodes exactly one block. The order of the case labels
                // has no effect on the result, because a switch on an enum matches by value.
                switch (ramParameter)
                {
                    #region G E N E R A L   S E T T I N G S
                    // The engine configuration block comes entirely from ConfigGetBuffer. Its
                    // result is appended whole to the empty buffer, so output holds that block and
                    // nothing else.
                    case RamParameterType.EngineConfig:
                        output.Add(ConfigGetBuffer());
                        break;

                    // Thirty-two output channel entries are appended one after another: A1 to A8,
                    // B1 to B8, C1 to C4, then A9 to A16 and C5 to C8. The sequence is not
                    // alphabetical. Because every Add extends the same buffer, moving or removing
                    // one line shifts the position of every later channel in the encoded block.
                    case RamParameterType.OutputConfig:
                        // Each call pairs an IOSensors member with a label string equal to that
                        // member's name. The two are passed separately, so a copied line must have
                        // both arguments changed together; a mismatch would still compile.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group starts here, at the ninth position in the block, directly
                        // after A8.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // C1 to C4 follow B8 directly, taking positions 17 to 20, before the
                        // second A group begins.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 opens the second A group at position 21. It comes after C4, not after
                        // A8, so the A channels are not contiguous in the encoded block.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the block at positions 29 to 32, after A16.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

                    // Each of the twenty SensorNConfig cases encodes one input entry, Config_In_N
                    // with the same N, through InSensorGetBuffer. Unlike OutputConfig, which
                    // bundles all output channels, an input sensor is requested on its own, so the
                    // buffer holds a single entry.
                    case RamParameterType.Sensor1Config:
                        // The label passed with the entry is its member name, here Config_In_1.
                        // The same pairing of case number, member number and label repeats for
                        // every input sensor below.
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;

                    case RamParameterType.Sensor2Config:
                        // Sensor 2 follows the same pattern. Only the member and the label change
                        // from case to case, and the helper is the same for all twenty.
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;

                    case RamParameterType.Sensor3Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;

                    case RamParameterType.Sensor4Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;

                    case RamParameterType.Sensor5Config:
                        // Sensor 5 also encodes a single entry. Changing the helper call for one
                        // sensor would change the layout of that sensor's block alone, since each
                        // sensor is its own request.
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;

                    case RamParameterType.Sensor6Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;

                    case RamParameterType.Sensor7Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;

                    case RamParameterType.Sensor8Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    case RamParameterType.Sensor9Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    // From Sensor10Config the numbering continues unchanged. An input sensor with
                    // no case of its own would reach the default branch and return null instead of
                    // a buffer.
                    case RamParameterType.Sensor10Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;

                    case RamParameterType.Sensor11Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;

                    case RamParameterType.Sensor12Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;

                    case RamParameterType.Sensor13Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;

                    case RamParameterType.Sensor14Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;

                    // Sensor 15 maps to Config_In_15. The case, the member and the label string
                    // must agree on the number, or the wrong entry would be sent under this
                    // parameter.
                    case RamParameterType.Sensor15Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;

                    case RamParameterType.Sensor16Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;

                    case RamParameterType.Sensor17Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;

                    case RamParameterType.Sensor18Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;

                    case RamParameterType.Sensor19Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;

                    // Sensor20Config is the last input case. Case numbers, member numbers and
                    // labels all run from 1 to 20 without gaps.
                    case RamParameterType.Sensor20Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // Interface settings come from a helper that takes no arguments and reads
                    // Ajuste itself, like the engine configuration.
                    case RamParameterType.InterfaceConfig:
                        output.Add(InterfaceGetBuffer());
                        break;

                    // Each of the three secondary dashboards has its own helper. The case chooses
                    // the helper directly, and no shared index is passed, so a fourth dashboard
                    // would need both a new case and a new helper.
                    case RamParameterType.Dashboard_Secondary_1:
                        output.Add(DashSecondary_1_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        output.Add(DashSecondary_2_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        output.Add(DashSecondary_3_GetBuffer());
                        break;

                    // CAN settings and general sensor settings are separate blocks built by
                    // separate helpers. Requesting one does not include the other.
                    case RamParameterType.CanSettings:
                        output.Add(CanSettingsGetBuffer());
                        break;

                    case RamParameterType.SensorsSettings:
                        output.Add(SensorsSettingsGetBuffer());
                        break;

                    // LogConfig maps to DataloggerGetBuffer. The FTManager_DataloggerSettings case
                    // near the end uses a different helper, DataloggerFTManagerSettingsGetBuffer,
                    // so the two produce distinct blocks.
                    case RamParameterType.LogConfig:
                        output.Add(DataloggerGetBuffer());
                        break;
                    #endregion G E N E R A L   S E T T I N G S


                    #region F U E L  S E T T I N G S
                    // The fast-adjust value is divided by 0.10 and converted to a 16-bit integer,
                    // so 2.5 becomes 25 and -1.2 becomes -12. Convert.ToInt16 rounds to the
                    // nearest integer, which absorbs the small error of dividing by 0.10 in binary
                    // floating point. Exact halves round to the even neighbour.
                    case RamParameterType.InjFastAdjustA:
                        // Values whose scaled result falls outside the Int16 range make
                        // Convert.ToInt16 throw an OverflowException. That happens from about
                        // 3276.75 upward or about -3276.85 downward, and the catch below wraps the
                        // exception with the parameter name.
                        output.Add(Convert.ToInt16(this.Ajuste.InjTables.Inj_FastAdjust_A / 0.10));
                        break;

                    case RamParameterType.InjFastAdjustB:
                        // Bank B uses the same 0.10 step as bank A, so equal settings in the two
                        // banks produce equal encoded values.
                        output.Add(Convert.ToInt16(this.Ajuste.InjTables.Inj_FastAdjust_B / 0.10));
                        break;

                    case RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust shares the 0.10 step; for example, -3.4 is sent
                        // as -34. It reads from IgnTables rather than InjTables.
                        output.Add(Convert.ToInt16(this.Ajuste.IgnTables.Ign_FastAdjust / 0.10));
                        break;

                    // Every table case from here on passes EcuTableGetBuffer the table object, a
                    // label string and three ValueTypeEnum selectors in fixed positions. All three
                    // selectors share one type, so swapping two of them still compiles but changes
                    // how the table is encoded.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The legacy main MAP tables use the triple M_1, M_1000, M_1000. The
                        // non-legacy main MAP cases below use the same triple, so both variants
                        // encode with identical selectors.
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS tables differ from the MAP tables only in the second selector, which
                    // is M_10 instead of M_1000. The first and third selectors stay M_1 and
                    // M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary RPM legacy table uses M_1 in the first two positions and M_10
                    // in the third. That matches the later cylinder trim RPM and Inj_Fase cases.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableA:
                        // The non-legacy main MAP table for bank A reads Inj_MainMap_A_Table. Its
                        // label follows that property name, not the case name Inj_Main_MAP_TableA.
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA:
                        // The non-legacy main TPS tables repeat the legacy TPS triple M_1, M_10,
                        // M_1000 exactly.
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The idle TPS table keeps M_1 in the second position, where the main TPS
                    // tables use M_10. Its third selector is still M_1000.
                    case RamParameterType.Inj_TPSIdle_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary fuel tables end in M_10 rather than the M_1000 of the main
                    // fuel tables. In the fuel and ignition cases of this switch, the second
                    // selector is M_1000 in MAP-named tables and M_10 in TPS- and
                    // temperature-named ones.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_TPS_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The engine and air temperature auxiliary tables share the triple M_1, M_10,
                    // M_10 with the auxiliary TPS table. The ignition temperature tables further
                    // down repeat it.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The property and its label are both spelled Inj_FirtPulse_Table, while the
                    // case is Inj_FirstPulse_Table. The label follows the property. This table
                    // ends in M_1, unlike its neighbours, which end in M_10.
                    case RamParameterType.Inj_FirstPulse_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Inj_EngineStart_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Post-start enrichment is one of the few fuel tables whose first selector is
                    // not M_1. It starts with M_10, followed by M_1 and M_10.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // This MAP-named table puts M_1000 in the first position and M_1 in the
                    // second. That is the reverse of the other fuel MAP tables, which hold M_1000
                    // second.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The fast and decay pulse tables share the triple M_10, M_1, M_1000. They are
                    // the only fuel tables that start with M_10 and end with M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Dead time tables A and B both use M_100 in the second position and M_1000 in
                    // the third, the same triple as the lambda time and dwell tables.
                    case RamParameterType.Inj_DeadTime_TableA:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Inj_Fase uses the same name for case member, property and label. It is
                    // encoded with M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The MAP and TPS lambda tables follow the main fuel pattern: M_1000 or M_10
                    // second, and M_1000 third.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The lambda limit tables keep the MAP/TPS split in the second position but
                    // end in M_10 rather than M_1000.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        // The plain lambda time table puts M_100 second. The stage table just
                        // below puts M_100 first and M_1 second, so copying a line between them
                        // needs the positions adjusted.
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // The lambda RPM stage table holds M_1 in both leading positions and
                        // M_1000 last.
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // The lambda time limits table keeps M_100 second like the time table but
                        // ends in M_10, in line with the other limit tables.
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ProNitro group reads from three different containers: InjTables for its
                    // fuel tables, IgnTables for its ignition table, and FuncTables for its stage
                    // and cut-off tables. The case names keep a similar prefix throughout.
                    case RamParameterType.Inj_ProN_TableA:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // This ignition table sits among the fuel ProNitro cases but reads from
                    // IgnTables. It is encoded with M_1, M_1, M_10.
                    case RamParameterType.Ign_ProN_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ProN_Stages_Time_Tbl:
                        // The time stage table ends in M_100. The RPM stage table right after it
                        // uses M_1 in all three positions.
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        // The injection and ignition cut-off tables share the triple M_1, M_1,
                        // M_100 and both read from FuncTables.
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The legacy ignition tables follow the same MAP/TPS pattern in the second
                    // position as the fuel tables. They end in M_10 instead of M_1000.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The main ignition MAP and TPS tables use the same triples as their legacy
                    // counterparts: M_1, M_1000, M_10 and M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_MAP_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition cylinder trim table uses M_1, M_1, M_10. The fuel cylinder trim
                    // RPM table has the same triple.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The dwell table uses M_100 second and M_1000 third, matching the fuel dead
                    // time tables rather than the other ignition tables.
                    case RamParameterType.Ign_Dwell_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The rotary split tables repeat the ignition MAP/TPS triples, M_1000 or M_10
                    // second with M_10 last.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The voltage-dependent dwell MAP table holds M_1000 in both the first and
                    // third positions, with M_100 between them. The RPM variant below changes only
                    // the first selector, to M_1.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The energy table holds M_1000 in the second position, as the MAP tables do,
                    // but ends in M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The case Ign_Startup_Table reads the property Ign_Startup_Temp_Table, and
                    // the label follows the property name.
                    case RamParameterType.Ign_Startup_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The three Time_ cases beginning here read from FuncTables with M_100 in the
                    // second position. The rev limiter ends in M_1, while the retard and
                    // enrichment tables end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Time_TimingRetard_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Time_Enrichment_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro and boost control tables come in RPM, time and speed forms. Only
                    // the time form differs, with M_100 in place of M_1 in the second position;
                    // all end in M_10.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The two-step spool table holds M_1000 in the second position, as the MAP
                    // tables do, and ends in M_10.
                    case RamParameterType.Two_Step_Spool_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_TimingRetard_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The two ETC tables and the idle target position table share the triple M_1,
                    // M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_PostStart_Pos_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The idle target RPM table ends in M_1 with M_10 second. The post-start RPM
                    // table below uses M_1 in every position.
                    case RamParameterType.Idle_Target_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The gear retard and gear enrich tables share the triple M_1, M_1, M_10,
                    // although other cases sit between them in the switch.
                    case RamParameterType.Gear_Retard_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The crankshaft and driveshaft time tables all hold M_100 second. Value
                    // tables end in M_10, and RPM, speed and limiter tables end in M_1. Each Sup
                    // and Inf pair uses an identical triple.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Gear_Enrich_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Gear_Change_Enrichment_Table:
                        // The gear change enrichment table is time-based like the crankshaft
                        // tables, M_1, M_100, M_10, and differs from the gear enrich table above
                        // it.
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The PWM-based nitro enrichment and retard tables use the same triple,
                        // M_1, M_10, M_10.
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The three cut tables share M_1, M_100, M_1 with the time-based RPM and speed
                    // limiter tables.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // For these wastegate tables the label begins with Func_ although the property
                    // name does not. The label is whatever string is passed, independent of the
                    // property it accompanies.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Wstgt_DeadTime_Table:
                        // Wastegate dead time is the only wastegate table whose first selector is
                        // not M_1. Its triple is M_100, M_1000, M_100.
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // The generic PWM output MAP table follows the MAP pattern: M_1000 second,
                        // ending in M_10.
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Six per-gear wastegate time tables follow, one case per gear, all with M_1,
                    // M_100, M_1000. A further gear would need its own case, since no gear index
                    // is computed.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The wheelie tables start with M_10, unlike most function tables, and hold
                    // M_100 second. Retard tables end in M_10 and cut tables in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The per-gear wastegate RPM tables repeat the plain target RPM triple M_1,
                    // M_1, M_1000 for each of the six gears.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.HardCut_RPM_Tbl:
                        // The hard cut table uses M_10 in the second position, not the M_100 of
                        // the time-based cut tables above, and ends in M_1.
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // The auxiliary pump pulse table ends in M_100 with M_10 second. The line
                        // lock table below ends in M_10.
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.LineLock_PWM_Table:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The LED configuration is a helper-built block. The LED bar color and RPM
                    // tables that follow go through EcuTableGetBuffer with M_1 in every position.
                    case RamParameterType.LedsConfig:
                        output.Add(LedsConfigGetBuffer());
                        break;

                    case RamParameterType.LedBar_Color_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        output.Add(EcuTableGetBuffer(this.Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    #endregion F U E L  S E T T I N G S

                    // The security settings and the FTManager datalogger settings sit outside both
                    // regions but work like the other helper cases: one call, whose result is
                    // appended whole.
                    case RamParameterType.SecurityConfig:
                        output.Add(SecurityConfigGetBuffer());
                        break;

                    case RamParameterType.FTManager_DataloggerSettings:
                        output.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    // Any RamParameterType value without a case reaches here, including a numeric
                    // value outside the enum. The buffer is dropped and null is returned without
                    // an exception, so the caller sees no block rather than an empty one.
                    default:
                        output = null;
                        break;
                }

            }
            catch (Exception ex)
            {
                // The message names the enum member, for example "GetBuffer error in
                // Ign_Dwell_Table", and the original exception is kept as InnerException. A caller
                // that wants to react to a specific type such as OverflowException must inspect
                // InnerException, since the type thrown here is always plain Exception.
                Exception m = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Throwing the new exception starts a fresh stack trace at this point. The
                // helper's frames remain available only through the inner exception.
                throw m;
            }

            // Reached by every handled case with the filled buffer and by the default branch with
            // null. A case that throws never gets here.
            return output;
        }
    }
}
