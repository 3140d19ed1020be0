/*
 * Serializes one selected block of the in-memory adjustment model into a ByteArray; the model is
 * reached through the statically imported Ajuste member. GetBuffer takes a RamParameterType,
 * starts from an empty ByteArray and uses a single switch to decide what to add. It can add a
 * whole configuration block from a parameterless helper, one or many sensor configurations, a
 * single 16-bit fast-adjust value, or one table passed to EcuTableGetBuffer with a label and three
 * ValueTypeEnum arguments. The helpers and the table objects live elsewhere in the partial class
 * and the model, so this method only picks the source and its arguments, and the sequence of Add
 * calls within a case decides the order in which blocks are added. Any exception raised while
 * building is rethrown wrapped with the parameter name, and a parameter with no case yields null
 * instead of a buffer.
 */
using System;
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {
        /// <summary>
        /// Builds the buffer for exactly one RamParameterType per call. The method itself holds no
        /// state between calls, because buffer is a local created fresh each time, and each branch
        /// reads the model's values as they stand at the moment of the call.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Created before the try so the default branch can replace it with null and the final
            // return sees whichever value the switch left. Every non-default case starts from this
            // empty instance and only adds to it.
            ByteArray buffer = new ByteArray();
            // The try covers the whole switch. A failure in any helper, in EcuTableGetBuffer or in
            // a Convert.ToInt16 call lands in the single catch below instead of escaping with its
            // raw type.
            try
            {
               // Exactly one case runs per call, and the enum value alone selects it, so the order
               // of the cases has no effect on output. Most cases add one block; OutputConfig is
               // the only case that adds many.
               switch (ramParameter)
                {
                case RamParameterType.EngineConfig:
                    // The engine configuration comes from one parameterless helper of this partial
                    // class. Nothing in this branch chooses fields or layout, so changes to that
                    // block belong in ConfigGetBuffer.
                    buffer.Add(ConfigGetBuffer());
                    break;

                case RamParameterType.OutputConfig:
                    // Thirty-two output configurations are added, each through OutSensorGetBuffer
                    // with the sensor object and its member name as label. The sequence is A1 to
                    // A8, B1 to B8, C1 to C4, then A9 to A16 and C5 to C8, so the A and C groups
                    // are each split in two. Inserting, removing or sorting these lines changes
                    // the order in which every later block is added, and so the buffer produced.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));

                    // The B group is eight calls of the same shape. Each label comes from nameof,
                    // so it follows a rename of the member.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));

                    // Only C1 to C4 are added here; C5 to C8 come after the second A group, at the
                    // end of this case.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));

                    // A9 to A16 follow the C1–C4 block rather than A8. Their placement in this
                    // list, not their numbers, decides where these eight configurations fall.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));

                    // These are the last four output blocks; the break after them ends the only
                    // case that adds more than one block.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));

                    break;

                case RamParameterType.Sensor1Config:
                    // Each of the twenty SensorNConfig cases adds the single matching Config_In_N
                    // object through InSensorGetBuffer, so one input sensor's configuration is
                    // produced per call. The number in the enum value and in the member name match
                    // for every case from 1 to 20, and a further sensor would need both a new case
                    // and a matching Config_In member.
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
                    break;

                case RamParameterType.Sensor2Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
                    break;

                case RamParameterType.Sensor3Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
                    break;

                case RamParameterType.Sensor4Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
                    break;

                case RamParameterType.Sensor5Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
                    break;

                case RamParameterType.Sensor6Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
                    break;

                case RamParameterType.Sensor7Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
                    break;

                case RamParameterType.Sensor8Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
                    break;

                case RamParameterType.Sensor9Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
                    break;

                case RamParameterType.Sensor10Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
                    break;

                case RamParameterType.Sensor11Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
                    break;

                case RamParameterType.Sensor12Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12)));
                    break;

                case RamParameterType.Sensor13Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13)));
                    break;

                case RamParameterType.Sensor14Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14)));
                    break;

                case RamParameterType.Sensor15Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15)));
                    break;

                case RamParameterType.Sensor16Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16)));
                    break;

                case RamParameterType.Sensor17Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17)));
                    break;

                case RamParameterType.Sensor18Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18)));
                    break;

                case RamParameterType.Sensor19Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19)));
                    break;

                case RamParameterType.Sensor20Config:
                    // Sensor20Config is the highest input handled here. Any other SensorNConfig
                    // value the enum may hold falls to the default branch and returns null.
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20)));
                    break;

                case RamParameterType.InterfaceConfig:
                    // The interface, the three secondary dashboard pages, CAN, sensor settings and
                    // the datalogger each come from their own parameterless helper. The dashboard
                    // pages use three separate helpers rather than one helper with an index.
                    buffer.Add(InterfaceGetBuffer());
                    break;

                case RamParameterType.Dashboard_Secondary_1:
                    buffer.Add(DashSecondary_1_GetBuffer());
                    break;

                case RamParameterType.Dashboard_Secondary_2:
                    buffer.Add(DashSecondary_2_GetBuffer());
                    break;

                case RamParameterType.Dashboard_Secondary_3:
                    buffer.Add(DashSecondary_3_GetBuffer());
                    break;

                case RamParameterType.CanSettings:
                    buffer.Add(CanSettingsGetBuffer());
                    break;

                case RamParameterType.SensorsSettings:
                    buffer.Add(SensorsSettingsGetBuffer());
                    break;

                case RamParameterType.LogConfig:
                    // LogConfig is served by DataloggerGetBuffer, while
                    // FTManager_DataloggerSettings further down uses
                    // DataloggerFTManagerSettingsGetBuffer, so the two enum values reach different
                    // helpers.
                    buffer.Add(DataloggerGetBuffer());
                    break;

                    // Inj
                case RamParameterType.InjFastAdjustA:
                    // Each fast-adjust value is sent as one Int16. The value is divided by .1, and
                    // Convert.ToInt16 rounds the quotient to the nearest whole number, so 1.23
                    // gives about 12.3 and is sent as 12, and a quotient a hair under 25 still
                    // becomes 25. A quotient outside -32768 to 32767, such as 3276.8 divided to
                    // 32768, throws OverflowException, which the catch wraps.
                    buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / .1));
                    break;
                case RamParameterType.InjFastAdjustB:
                    // Bank B uses the same conversion, so A and B share the same 16-bit range,
                    // with one count for each step of 0.1.
                    buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / .1));
                    break;
                case RamParameterType.IgnFastAdjust:
                    // Ignition fast adjust follows the same divide-by-.1-and-round rule; a value
                    // of -3.4 is sent as -34.
                    buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / .1));
                    break;

                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    // Every table case below has one shape: the table object from the model, a
                    // label string, and three ValueTypeEnum values whose combination is chosen per
                    // table. The legacy MAP tables A and B pass M_1, M_1000, M_1000, the same
                    // triple as the current MAP tables further down, so both variants are built
                    // with identical arguments and differ only in the object read.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    // The main TPS tables, legacy and current, pass M_1, M_10, M_1000. They differ
                    // from the MAP tables only in the second argument, which is M_10 here instead
                    // of M_1000.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    // The legacy auxiliary RPM table is the only legacy injection entry with M_1
                    // in both of the first two slots; its third argument is M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The current main MAP tables for banks A and B read different objects but share
                // the whole argument list. If the banks are meant to stay alike, a change to one
                // triple has to be repeated in the other.
                case RamParameterType.Inj_Main_MAP_TableA:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_MAP_TableB:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_TPS_TableA:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_TPS_TableB:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_TPSIdle_Table:
                    // The TPS idle table passes M_1, M_1, M_1000. It has the same third argument
                    // as the main fuel tables, but M_1 in the slot where the MAP and TPS tables
                    // pass M_1000 and M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Aux_MAP_Table:
                    // The auxiliary injection tables pass M_10 as the third argument instead of
                    // the main tables' M_1000. The MAP table uses M_1, M_1000, M_10, and the TPS,
                    // engine temperature and air temperature tables use M_1, M_10, M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Aux_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Aux_AirTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_FirstPulse_Table:
                    // The first pulse and engine start tables both begin with M_1, M_10; only the
                    // third argument separates them, M_1 here and M_10 for engine start.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Inj_EngineStart_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Enrich_PostStart_Table:
                    // The post-start enrichment table's first argument is M_10, unlike the M_1
                    // passed by the injection tables above it; the full triple is M_10, M_1, M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    // Injection cylinder trim by RPM passes M_1, M_1, M_10, the triple also used
                    // for the legacy auxiliary RPM table.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    // Cylinder trim by MAP puts M_1000 in the first slot, while the MAP-based main
                    // tables put it in the second. The slot matters, so a triple cannot be copied
                    // between tables with similar names without checking its order.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_FastInjectPulse_Table:
                    // The fast and decay pulse tables pass the same triple, M_10, M_1, M_1000, and
                    // differ only in the source object and label.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_DecayInjectPulse_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_DeadTime_TableA:
                    // The dead time tables for banks A and B pass M_100 in the second slot, a
                    // value no injection table above uses in that position.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_DeadTime_TableB:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Fase:
                    // Inj_Fase shares M_1, M_1, M_10 with the RPM-based auxiliary and cylinder
                    // trim tables.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Map_Lambda_Table:
                    // The lambda tables by MAP and by TPS reuse the main-table triples exactly:
                    // M_1, M_1000, M_1000 for MAP and M_1, M_10, M_1000 for TPS.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, nameof(Ajuste.InjTables.Inj_MapLambda_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Tps_Lambda_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                    // The closed-loop tables end in M_10 rather than M_1000. The MAP variants
                    // carry M_1000 in the second slot and the TPS variants carry M_10, as in the
                    // other MAP and TPS pairs.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    // The lambda limit tables repeat the closed-loop triples: M_1, M_1000, M_10
                    // for MAP and M_1, M_10, M_10 for TPS.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Lambda_Time_Tbl:
                    // The lambda time, RPM-stage, time-stage and time-limits tables each use a
                    // different triple. The time-stage table is the only one of the four that
                    // starts with M_100.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table), EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_ProN_TableA:
                    // The ProNitro injection tables end in M_1000 for table A and in M_10 for the
                    // pressure and cylinder tables.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_ProN_Press_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                    // Ign
                case RamParameterType.Ign_ProN_Tbl:
                    // Only the first of these ProNitro cases reads IgnTables; the stage and cut
                    // tables after it come from FuncTables.
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.ProN_Stages_Time_Tbl:
                    // The stage time, injection-off and ignition-off tables pass M_1, M_1, M_100,
                    // while the stage RPM table passes M_1 in all three slots.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;

                case RamParameterType.ProN_Stages_RPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;

                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;

                    // Legacy
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    // The legacy main ignition table is selected by the RPM enum value and passes
                    // M_1, M_1, M_10. The legacy auxiliary MAP and TPS tables use the same triples
                    // as their current counterparts below: M_1, M_1000, M_10 and M_1, M_10, M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                    // New
                case RamParameterType.Ign_Main_MAP_Table:
                    // The current main and auxiliary ignition tables, together with the engine and
                    // air temperature ones, all end in M_10, and the MAP-based ones carry M_1000
                    // in the middle.
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Main_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_AirTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_CylinderTrim_Table:
                    // Ignition cylinder trim is one table with M_1, M_1, M_10, while injection
                    // cylinder trim is split into RPM and MAP tables with different triples.
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Dwell_Table:
                    // The dwell tables end in M_1000 and carry M_100 in the middle. The
                    // MAP-voltage dwell table alone starts with M_1000; the plain and RPM-voltage
                    // ones start with M_1.
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    // The rotary time-split tables repeat the current main ignition triples: M_1,
                    // M_1000, M_10 for MAP and M_1, M_10, M_10 for TPS.
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Dwell_Map_Volt_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Ign_Energy_Rpm_Map_Table:
                    // The energy table pairs M_1000 in the middle with M_1 at the end, a
                    // combination no other ignition case here uses.
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Ign_Startup_Table:
                    // RamParameterType.Ign_Startup_Table reads the member named
                    // Ign_Startup_Temp_Table. The enum and member names differ, so a search by one
                    // name will not find the other.
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, nameof(Ajuste.IgnTables.Ign_Startup_Temp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Time_Based_RevLimiter_Table:
                    // The time-based tables pass M_100 in the middle. The rev limiter ends in M_1,
                    // while the timing retard and enrichment tables end in M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Time_TimingRetard_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Time_Enrichment_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    // Nitro and boost control each come in RPM, time and speed variants with
                    // matching triples. The RPM and speed variants pass M_1, M_1, M_10, and the
                    // time variants pass M_1, M_100, M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Time_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Boost_RPM_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Boost_Time_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Boost_Speed_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Two_Step_Spool_Table:
                    // The two-step spool table uses the MAP-style triple M_1, M_1000, M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_TimingRetard_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    // Nitro enrichment by MAP and by TPS repeats the MAP and TPS triples used by
                    // the closed-loop tables.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.ETC_Slew_Control_Table:
                    // The ETC slew and reference tables and both idle target position tables share
                    // M_1, M_10, M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.ETC_Ref_Control_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Idle_Target_Pos_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Idle_Target_Pos_ETC_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Idle_PostStart_Pos_Table:
                    // The idle post-start position table ends in M_10, while the idle target RPM
                    // and post-start RPM tables end in M_1. Target RPM is the only one of these
                    // three with M_10 in the middle.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Idle_Target_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Idle_PostStart_RPMTable:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Gear_Retard_Table:
                    // Gear retard and gear enrich, further down, both use M_1, M_1, M_10. The
                    // gear-change enrichment and gear-change retard tables instead carry M_100 in
                    // the middle.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, nameof(Ajuste.FuncTables.Func_GearRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    // The crankshaft and driveshaft time tables all pass M_100 in the middle. The
                    // retard value tables end in M_10, and the RPM, speed, rev-limiter and cut
                    // tables end in M_1.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    // Each driveshaft Sup and Inf pair passes the same triple and differs only in
                    // the model member and label.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Gear_Enrich_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Gear_Change_Enrichment_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    // The three cut tables, crankshaft rev limit, driveshaft rev limit and
                    // driveshaft speed limit, share M_1, M_100, M_1.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                    // Wastegate control
                case RamParameterType.Wstgt_Target_Time_Table:
                    // From here up to HardCut_RPM_Tbl, the label is a string literal instead of
                    // nameof, so the text passed is fixed and will not follow a rename of the
                    // member. For this table and the next two, the literal also has a Func_ prefix
                    // the member name lacks, and that exact text is what EcuTableGetBuffer
                    // receives.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Wstgt_DeadTime_Table:
                    // Wastegate dead time uses M_100, M_1000, M_100, the only triple in this
                    // method with M_100 in both the first and third slots.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                    break;

                case RamParameterType.Wstgt_Target_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                    // This literal label matches the member name exactly, unlike the three
                    // wastegate tables above.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                    // The six per-gear wastegate time tables pass M_1, M_100, M_1000, the same as
                    // Wstgt_Target_Time_Table, and each label literal repeats its member name.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                    // The wheelie tables start with M_10 and carry M_100 in the middle. For both
                    // the height and yaw-rate sources, the time-retard tables end in M_10 and the
                    // time-cut tables end in M_1.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                    // The per-gear wastegate RPM tables use M_1, M_1, M_1000, the same as
                    // Wstgt_Target_RPM_Table, so the gear-specific and general versions are built
                    // with identical arguments.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.HardCut_RPM_Tbl:
                    // This is the last case with a literal label; nameof is used again from the
                    // auxiliary pump table onward.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.AuxPump_Pulse_Time_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, nameof(Ajuste.FuncTables.AuxPump_Pulse_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                    break;

                case RamParameterType.LineLock_PWM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, nameof(Ajuste.FuncTables.LineLock_Press_PWM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.MaxThrottlePos_Limit_Table:
                    // The max throttle position limit and gear-change retard tables pass M_1,
                    // M_100, M_10, the same triple as the time-based timing retard and enrichment
                    // tables.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, nameof(Ajuste.FuncTables.MaxThrottlePos_Limit_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Gear_Change_Retard_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, nameof(Ajuste.FuncTables.Gear_Change_Retard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, nameof(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                    // Traction control has eighteen tables, six each by time, RPM and speed,
                    // numbered 1 to 6, and each enum value maps to the member with the same
                    // number. The time tables pass M_10, M_100, M_10.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                    // The RPM and speed traction tables both pass M_10, M_1, M_10, so for the same
                    // index the two differ only in the object read.
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.LedsConfig:
                    // The LED configuration comes from a parameterless helper. The LED bar colour
                    // and RPM tables that follow pass M_1 in all three slots.
                    buffer.Add(LedsConfigGetBuffer());
                    break;

                case RamParameterType.LedBar_Color_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, nameof(Ajuste.FuncTables.LedBar_Color_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.LedBar_RPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, nameof(Ajuste.FuncTables.LedBar_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.SecurityConfig:
                    // The security configuration and the FTManager datalogger settings use their
                    // own helpers, like the configuration blocks at the top of the switch.
                    buffer.Add(SecurityConfigGetBuffer());
                    break;

                case RamParameterType.FTManager_DataloggerSettings:
                    buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                    break;

                default:
                    // Any RamParameterType not listed above discards the empty buffer and returns
                    // null without throwing. Callers must check for null rather than rely on the
                    // catch.
                    buffer = null;
                    break;
            }
            }
            catch (Exception e)
            {
                // The wrapper's message names the parameter by its enum name and keeps the
                // original exception as InnerException, so the original type and stack trace stay
                // reachable there. At the top level, callers always see a plain Exception,
                // whatever the original type was.
                Exception ex = new Exception("GetBuffer error in " + ramParameter.ToString(), e);
                throw ex;
            }

            // Returns the filled buffer, or null from the default branch. No exception reaches
            // this line, because the catch always rethrows.
            return buffer;
        }
    }
}
