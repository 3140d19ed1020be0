/*
 * Serializes one selectable block of the in-memory adjust data (Ajuste) into a Util.ByteArray,
 * choosing the block by the RamParameterType passed in. Configuration blocks come from their own
 * builder methods on this class. Inputs and outputs go through InSensorGetBuffer or
 * OutSensorGetBuffer with a text label. Most cases hand a table, its label and three
 * EcuTable.ValueTypeEnum selectors to EcuTableGetBuffer, while the three fast-adjust scalars are
 * converted to Int16 inline. Each call starts a new buffer and only reads Ajuste. An unlisted
 * parameter yields null, and any failure is rethrown wrapped with the parameter's name.
 */
using System;
using FTManager_Bll.FTAdjust.Tables.Generic;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180: IConverter
    {
        // Ajuste functions
        public Util.ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // A new buffer is created on each call, so nothing carries over between calls; every
            // branch below fills only this instance, and the default branch replaces it with null.
            Util.ByteArray buffer = new Util.ByteArray();

            // The try spans the whole switch, so a failure in any builder, in EcuTableGetBuffer or
            // in an Int16 conversion reaches the caller as one wrapped exception that names the
            // parameter, instead of as the raw inner error.
            try
            {
                // Each case adds exactly one builder result to the buffer, except OutputConfig,
                // which adds one result per output. A value with no case falls to default and the
                // method returns null, so callers must handle a null result.
                switch (ramParameter)
                {
                    // The three engine configuration layouts are separate enum values, each served
                    // by its own builder; the caller selects the layout through the value it
                    // passes, and nothing here checks which layout the device expects.
                    case RamParameterType.EngineConfig:                    
                        // The buffer is empty at this point, so the configuration block is the
                        // whole of what is returned.
                        buffer.Add(this.ConfigGetBuffer());
                        break;

                    // Second engine configuration layout; like the first, it comes from a
                    // dedicated builder rather than from EcuTableGetBuffer, so its byte layout is
                    // decided entirely inside that builder.
                    case RamParameterType.EngineConfig_v2:
                        buffer.Add(this.Config_V2_GetBuffer());
                        break;

                    // Unlike the two cases above, this call has no this. qualifier; C# resolves
                    // the name the same way with or without it, so the call behaves the same.
                    case RamParameterType.EngineConfig_v3:
                        buffer.Add(Config_V3_GetBuffer());
                        break;

                    // Unlike the sensor cases further down, which each return a single input, this
                    // one case packs every output into one buffer, so the result is the
                    // concatenation of many OutSensorGetBuffer results.
                    case RamParameterType.OutputConfig:

                        // Results are added in call order, so where an output sits in the buffer
                        // depends only on the position of its line here. The eight A outputs come
                        // first, numbered 1 to 8; each gets a label equal to its field name.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));

                        // The eight B outputs follow the first A block; moving this block, or
                        // inserting a line in it, shifts every output after it.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));

                        // Only C1 to C4 come here; C5 to C8 are added at the very end, after the
                        // second A block.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));

                        // A9 to A16 are placed after C4, not straight after A8, so the A outputs
                        // are split into two runs; this order must be kept as it is unless the
                        // reader of the buffer changes too.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));

                        // C5 to C8 close the sequence. The blocks hold 8 + 8 + 4 + 8 + 4 = 32
                        // outputs, so the result holds 32 output records in this order.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));

                        // If any of the 32 calls throws, the outputs already added are dropped
                        // along with the buffer, because the exception leaves the method through
                        // the catch below.
                        break;

                    // The EV configuration block comes from its own builder, like the engine
                    // configuration blocks above, and is not serialized through EcuTableGetBuffer.
                    case RamParameterType.EVConfig:                    
                        buffer.Add(this.Config_EV_GetBuffer());
                        break;

                    // Each SensorNConfig value returns a single input, Config_In_N, labelled with
                    // the same text. There are 20 such cases, numbered 1 to 20, each adding one
                    // InSensorGetBuffer result.
                    case RamParameterType.Sensor1Config:
                        // The label string is passed separately from the field, so renaming the
                        // field does not change the label; the two have to be kept in step by
                        // hand.
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;

                    // Same shape as Sensor1Config, moved to input 2; only the field and label
                    // change between these cases.
                    case RamParameterType.Sensor2Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;

                    // Input 3; as with every sensor case, the buffer holds only this one input
                    // record.
                    case RamParameterType.Sensor3Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;

                    // Input 4, following the same one-input-per-value rule.
                    case RamParameterType.Sensor4Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;

                    // Input 5; adding a new sensor needs both a new enum value and a new case
                    // here, or the default branch returns null for it.
                    case RamParameterType.Sensor5Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;

                    // Input 6.
                    case RamParameterType.Sensor6Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;

                    // Input 7; the number in the enum value, the field and the label all agree in
                    // these cases.
                    case RamParameterType.Sensor7Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;

                    // Input 8.
                    case RamParameterType.Sensor8Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    // Input 9.
                    case RamParameterType.Sensor9Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    // Input 10; the numbering carries on past single digits with no change in
                    // shape.
                    case RamParameterType.Sensor10Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;

                    // Input 11.
                    case RamParameterType.Sensor11Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;

                    // Input 12.
                    case RamParameterType.Sensor12Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;

                    // Input 13.
                    case RamParameterType.Sensor13Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;

                    // Input 14.
                    case RamParameterType.Sensor14Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;

                    // Input 15.
                    case RamParameterType.Sensor15Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;

                    // Input 16.
                    case RamParameterType.Sensor16Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;

                    // Input 17.
                    case RamParameterType.Sensor17Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;

                    // Input 18.
                    case RamParameterType.Sensor18Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;

                    // Input 19.
                    case RamParameterType.Sensor19Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;

                    // Input 20, the last input served here; a RamParameterType for a higher input
                    // number would fall through to default and return null.
                    case RamParameterType.Sensor20Config:
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // The interface configuration block comes from a dedicated builder and does
                    // not take a label or selectors.
                    case RamParameterType.InterfaceConfig:                    
                        buffer.Add(this.InterfaceGetBuffer());
                        break;

                    // The three secondary dashboard layouts are separate enum values with separate
                    // builders, so each request returns only one of them.
                    case RamParameterType.Dashboard_Secondary_1:                    
                        buffer.Add(this.DashSecondary_1_GetBuffer());
                        break;

                    // Second secondary dashboard; each dashboard request returns only its own
                    // block.
                    case RamParameterType.Dashboard_Secondary_2:                    
                        buffer.Add(this.DashSecondary_2_GetBuffer());
                        break;

                    // Third secondary dashboard; unlike the two cases above, this call keeps the
                    // this. qualifier like most calls, which has no effect on behaviour.
                    case RamParameterType.Dashboard_Secondary_3:
                        buffer.Add(this.DashSecondary_3_GetBuffer());
                        break;

                    // CAN settings come from a dedicated builder.
                    case RamParameterType.CanSettings:
                        buffer.Add(this.CanSettingsGetBuffer());
                        break;

                    // The general sensor settings block is separate from the per-input
                    // SensorNConfig cases above, which each return a single input.
                    case RamParameterType.SensorsSettings:
                        buffer.Add(this.SensorsSettingsGetBuffer());
                        break;

                    // LogConfig is served by DataloggerGetBuffer; the FTManager datalogger
                    // settings at the end of the switch use a different builder.
                    case RamParameterType.LogConfig:                    
                        buffer.Add(this.DataloggerGetBuffer()); 
                        break;

                    // The fast adjust is divided by 0.1 and converted with Convert.ToInt16, which
                    // rounds to the nearest whole number (ties go to the even one) instead of
                    // truncating. For example 2.5 becomes 25 and -1.2 becomes -12, so small
                    // floating-point error in the division does not lose a step.
                    case RamParameterType.InjFastAdjustA:
                        // The quotient is a double, and Convert.ToInt16 throws OverflowException
                        // when it falls outside -32768 to 32767 or is NaN. A value of 3300 gives
                        // 33000 and throws, and the catch below then wraps it with this
                        // parameter's name.
                        buffer.Add( Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A/.1));
                        break;

                    // Same conversion as bank A: a value of 0.7 gives 7, and anything beyond about
                    // ±3276.7 overflows Int16 and is rethrown wrapped.
                    case RamParameterType.InjFastAdjustB:
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B/.1));
                        break;

                    // The ignition fast adjust is converted the same way as the two injection
                    // ones, so 1.5 becomes 15.
                    case RamParameterType.IgnFastAdjust:
                        buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust/.1));
                        break;

                    // Tables go through EcuTableGetBuffer with the table, a text label and three
                    // ValueTypeEnum values passed by position. Swapping two of them changes what
                    // EcuTableGetBuffer receives, so the order must match its parameter list. This
                    // legacy MAP table passes (M_1, M_1000, M_1000).
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Bank B of the legacy MAP table uses the same selectors as bank A, so the two
                    // banks are serialized alike and differ only in the data they hold.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy TPS tables differ from the legacy MAP tables only in the second
                    // selector, M_10 instead of M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:              
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Bank B again mirrors bank A's selectors (M_1, M_10, M_1000).
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,"Inj_MainTpsTable_B_Legacy", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy auxiliary RPM table passes M_1 as its second selector and M_10 as
                    // its third, unlike the main legacy tables, which end in M_1000.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy,"Inj_AuxRpmTable_Legacy", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The current main MAP tables pass the same triple as their legacy
                    // counterparts (M_1, M_1000, M_1000), so only the source field and label
                    // differ.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Bank B of the current MAP table, with the same selectors as bank A.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The current TPS tables match the legacy TPS triple (M_1, M_10, M_1000).
                    case RamParameterType.Inj_Main_TPS_TableA:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Bank B, with the same selectors as bank A.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS idle table passes M_1 as its second selector where the main TPS
                    // tables pass M_10; the third stays M_1000.
                    case RamParameterType.Inj_TPSIdle_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table,"Inj_TpsIdle_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary MAP table keeps M_1000 in the second position like the main
                    // MAP tables but passes M_10 third instead of M_1000.
                    case RamParameterType.Inj_Aux_MAP_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The auxiliary TPS table passes (M_1, M_10, M_10).
                    case RamParameterType.Inj_Aux_TPS_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The engine temperature and air temperature auxiliary tables that follow pass
                    // the same triple as the auxiliary TPS table.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table,"Inj_AuxEngTemp_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Same (M_1, M_10, M_10) triple as the table above.
                    case RamParameterType.Inj_Aux_AirTemp_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table,"Inj_AuxAirTemp_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Here the field name and label both read FirtPulse; the label is passed
                    // exactly as written. The third selector is M_1, unlike the neighbouring
                    // tables.
                    case RamParameterType.Inj_FirstPulse_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table,"Inj_FirtPulse_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The engine start table passes (M_1, M_10, M_10).
                    case RamParameterType.Inj_EngineStart_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table,"Inj_EngineStart_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // This table moves M_10 into the first position (M_10, M_1, M_10), unlike the
                    // injection tables above, which all start with M_1.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table,"Inj_EnrichPostStart_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The cylinder trim tables share M_1 in the second position and M_10 in the
                    // third; only the first selector changes between the RPM, MAP and time
                    // variants.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,"Inj_CylinderTrim_Rpm_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The MAP-indexed trim passes M_1000 first, where the RPM variant passes M_1.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table,"Inj_CylinderTrim_Map_Table", 
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The time-indexed trim passes M_100 first; the rest matches the other two
                    // trim tables.
                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table,"Inj_CylinderTrim_Time_Table", 
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The fast and decay pulse tables share the triple (M_10, M_1, M_1000).
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table,"Inj_FastPulse_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Decay pulse, with the same selectors as the fast pulse table above.
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The dead time tables put M_100 in the second position; banks A and B pass
                    // the same triple.
                    case RamParameterType.Inj_DeadTime_TableA:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", 
                            EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_1000)); 
                        break;

                    // Bank B dead time, identical in selectors to bank A.
                    case RamParameterType.Inj_DeadTime_TableB:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", 
                            EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Inj_Fase is passed with the triple (M_1, M_1, M_10); its label matches the
                    // field name.
                    case RamParameterType.Inj_Fase:                       
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda target tables follow the main fuel tables: the MAP variant passes
                    // (M_1, M_1000, M_1000).
                    case RamParameterType.Inj_Map_Lambda_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS variant passes (M_1, M_10, M_1000), the same as the main TPS fuel
                    // tables.
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The closed-loop MAP tables keep M_1000 second but end in M_10; banks A and B
                    // are identical in selectors.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Bank B closed-loop MAP.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The closed-loop TPS tables pass (M_1, M_10, M_10) for both banks.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Bank B closed-loop TPS.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda limit tables use the same pairs as the closed-loop tables: M_1000
                    // second for MAP, M_10 second for TPS, M_10 third for both.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table,"Inj_LambdaLimitsMap_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS-indexed lambda limits.
                    case RamParameterType.Inj_LambdaLimitsTps_Table:                   
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda time table puts M_100 second and M_1000 third.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The RPM stage table passes (M_1, M_1, M_1000).
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table,"Inj_LambdaRpmStage_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The time stage table moves M_100 to the first position, (M_100, M_1,
                    // M_1000), unlike the time table above, which holds M_100 second.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:                   
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table,"Inj_LambdaTimeStage_Table", 
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The time limits table passes (M_1, M_100, M_10).
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table,"Inj_LambdaTimeLimits_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel fuel tables start with M_1000 for the MAP variant and M_10 for
                    // the TPS variant, unlike the non-flex tables, which start with M_1.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", 
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Flex-fuel TPS passes M_10 in every position.
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table,"Inj_FlexFuel_MainTPS_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The start prime and fast flex-fuel tables both pass (M_1, M_10, M_10).
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table,"Inj_FlexFuel_StartPrime_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Same triple as the start prime table.
                    case RamParameterType.Inj_FlexFuel_Fast_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table,"Inj_FlexFuel_Fast_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel lambda tables end in M_1000, like the non-flex lambda tables;
                    // the MAP variant starts with M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table,"Inj_FlexFuel_LambdaMap_Table",
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS variant starts with M_10 instead.
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:                   
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table",
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The automatic gearbox tables come from Ajuste.FuncTables rather than
                    // InjTables or IgnTables. The gear change table passes (M_1, M_10, M_1).
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Line pressure and its two trims, and the accumulator table, all pass (M_1,
                    // M_10, M_10).
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Temperature trim, same triple as line pressure.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); 
                        break;

                    // Change trim, same triple again.
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Accumulator, same triple as the line pressure tables.
                    case RamParameterType.AutoGBox_Accumulator_Tbl:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table,"AutoGearbox_Accumulator_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The label given here is AutoGearbox_Lockup_Table, while the field is
                    // Lockup_Table and the enum value Lockup_Tbl; the label is what is passed. The
                    // selectors match the gear change table.
                    case RamParameterType.Lockup_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The ProNitro injection table passes (M_1, M_1, M_1000).
                    case RamParameterType.Inj_ProN_TableA:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The pressure table passes (M_1, M_10, M_10).
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The cylinder table passes (M_1, M_1, M_10), as does the ProNitro ignition
                    // table that follows.
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table,"Inj_ProNitroCylinder_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Ignition ProNitro comes from IgnTables, unlike the staging tables after it,
                    // which come from FuncTables.
                    case RamParameterType.Ign_ProN_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The stage time table ends in M_100; the injection-off and ignition-off
                    // tables below pass the same triple.
                    case RamParameterType.ProN_Stages_Time_Tbl:                   
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The RPM stage table passes M_1 in all three positions.
                    case RamParameterType.ProN_Stages_RPM_Tbl:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Same (M_1, M_1, M_100) triple as the stage time table.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Ignition-off, again (M_1, M_1, M_100).
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The legacy ignition tables: RPM passes (M_1, M_1, M_10).
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Legacy auxiliary MAP passes (M_1, M_1000, M_10).
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Legacy auxiliary TPS passes (M_1, M_10, M_10).
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,"Ign_AuxTpsTable_Legacy", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The current ignition MAP tables, main and auxiliary, pass (M_1, M_1000,
                    // M_10), the same as the legacy auxiliary MAP table.
                    case RamParameterType.Ign_Main_MAP_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The main and auxiliary TPS ignition tables pass (M_1, M_10, M_10).
                    case RamParameterType.Ign_Main_TPS_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Auxiliary MAP, same triple as the main MAP ignition table.
                    case RamParameterType.Ign_Aux_MAP_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Auxiliary TPS, same triple as the main TPS ignition table.
                    case RamParameterType.Ign_Aux_TPS_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition temperature tables share the (M_1, M_10, M_10) triple with the
                    // TPS tables.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Air temperature, same as engine temperature.
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition cylinder trim passes (M_1, M_1, M_10).
                    case RamParameterType.Ign_CylinderTrim_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The time variant moves M_100 to the first position, matching the injection
                    // time trim.
                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", 
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The dwell table passes (M_1, M_100, M_1000).
                    case RamParameterType.Ign_Dwell_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The rotary split tables follow the usual pairing: M_1000 second for MAP,
                    // M_10 second for TPS, M_10 third.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,"Ign_RotaryTimeSplitMap_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS split.
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,"Ign_RotaryTimeSplitTps_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The voltage-indexed dwell tables keep M_100 second and M_1000 third; the MAP
                    // variant starts with M_1000.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:                       
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", 
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The RPM variant starts with M_1.
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The energy table passes (M_1, M_1000, M_1).
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table,"Ign_Energy_Rpm_Map_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The enum value is Ign_Startup_Table, but the field read is
                    // Ign_Startup_Temp_Table, passed with (M_1, M_10, M_10).
                    case RamParameterType.Ign_Startup_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel ignition tables use the same triples as the flex-fuel
                    // injection tables: M_1000 first for MAP.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", 
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // M_10 in every position for TPS.
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table,"Ign_FlexFuel_MainTPS_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The mechanical fuel stages table passes (M_1, M_1, M_10).
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table,"Ign_MechFuel_Stages_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The time-based function tables put M_100 second. The rev limiter ends in
                    // M_1, while the retard and enrichment tables end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Timing retard, (M_1, M_100, M_10).
                    case RamParameterType.Time_TimingRetard_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Enrichment, same triple as the retard table.
                    case RamParameterType.Time_Enrichment_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro and boost control tables come in RPM, time and speed variants. RPM
                    // and speed pass (M_1, M_1, M_10), and time passes (M_1, M_100, M_10).
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro time control.
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro speed control, same triple as the RPM variant.
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost control repeats the nitro triples across the same three variants.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost time control.
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost speed control.
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The two-step spool table passes (M_1, M_1000, M_10).
                    case RamParameterType.Two_Step_Spool_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro timing retard passes (M_1, M_1, M_10).
                    case RamParameterType.Nitro_TimingRetard_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro enrichment tables use the MAP/TPS pairing: M_1000 second for MAP.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // M_10 second for TPS.
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ETC and idle position tables pass (M_1, M_10, M_10).
                    case RamParameterType.ETC_Slew_Control_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Reference control, same triple.
                    case RamParameterType.ETC_Ref_Control_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Idle target position.
                    case RamParameterType.Idle_Target_Pos_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // ETC idle target position, same triple as the table above.
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The post-start idle position passes M_1 second instead of M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The idle target RPM table passes (M_1, M_10, M_1).
                    case RamParameterType.Idle_Target_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Post-start idle RPM passes M_1 in all three positions.
                    case RamParameterType.Idle_PostStart_RPMTable:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The enum value carries no NEW suffix, but the field read is
                    // Func_GearRetard_NEW_Table, passed with (M_1, M_1, M_10).
                    case RamParameterType.Gear_Retard_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The shaft time tables put M_100 second. Value tables end in M_10, while the
                    // RPM, speed and limiter tables end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Crankshaft RPM, ending in M_1.
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The drive shaft tables come in Sup and Inf pairs with identical selectors
                    // within each pair.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Inf value table, same as Sup.
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Sup RPM, ending in M_1.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Inf RPM, same as Sup.
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Drive shaft rev limiter RPM, (M_1, M_100, M_1).
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear enrichment also reads a NEW-suffixed field and passes the same triple
                    // as gear retard.
                    case RamParameterType.Gear_Enrich_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Speed Sup/Inf pair, both (M_1, M_100, M_1).
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Inf speed.
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Speed limiter, same triple.
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear change enrichment passes (M_1, M_100, M_10).
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The PWM-based nitro tables, enrichment and retard, both pass (M_1, M_10,
                    // M_10).
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Retard, same as enrichment.
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The rev limiter cut tables and the speed limiter cut table all pass (M_1,
                    // M_100, M_1).
                    case RamParameterType.CrkShf_Time_RevLim_Cut:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Drive shaft rev limiter cut.
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Drive shaft speed limiter cut.
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Several waste gate labels add a Func_ prefix that the field name lacks; the
                    // label string is what is passed. The target time table passes (M_1, M_100,
                    // M_1000).
                    case RamParameterType.Wstgt_Target_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The dead time table passes (M_100, M_1000, M_100), the only order of these
                    // three in this part of the switch.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", 
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The target RPM table passes (M_1, M_1, M_1000).
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The general PWM output table uses the MAP pairing (M_1, M_1000, M_10).
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The per-gear waste gate time tables for gears 1 to 10 each pass (M_1, M_100,
                    // M_1000), the same as the single target time table.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 2 time.
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 3 time.
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 time.
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                  
                    // Gear 5 time.
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 6 time.
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 time.
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 8 time.
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 9 time.
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 time, the last per-gear time table in this group.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The wheelie tables start with M_10 and put M_100 second; the retard variants
                    // end in M_10.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Yaw rate retard, same triple as height.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table",
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The cut variants end in M_1 instead.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Yaw rate cut.
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table",
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The per-gear waste gate RPM tables for gears 1 to 10 each pass (M_1, M_1,
                    // M_1000), the same as the single target RPM table.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 2 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 3 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 5 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 6 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 8 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 9 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The hard-cut RPM table passes (M_1, M_10, M_1).
                    case RamParameterType.HardCut_RPM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The auxiliary pump pulse table ends in M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The line lock PWM table passes (M_1, M_10, M_10).
                    case RamParameterType.LineLock_PWM_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The throttle limit table passes (M_1, M_100, M_10).
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear change retard reads a NEW-suffixed field, with the same triple as gear
                    // change enrichment.
                    case RamParameterType.Gear_Change_Retard_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The engine temperature PWM duty table passes (M_1, M_10, M_10).
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:                   
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table,"Eletro1_PWM_Duty_EngTemp_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The traction control tables come in six numbered sets of time, RPM and speed
                    // variants, all starting with M_10. Time passes (M_10, M_100, M_10).
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1,"TractionCtrl_Tps_Time_1", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Time set 2.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Time set 3.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3,"TractionCtrl_Tps_Time_3", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Time set 4.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Time set 5.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5,"TractionCtrl_Tps_Time_5", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Time set 6.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The RPM variants pass (M_10, M_1, M_10) for all six sets.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // RPM set 2; the line break falls in a different place here, but the argument
                    // order is unchanged.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:                   
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, 
                            EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // RPM set 3.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // RPM set 4.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4",
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // RPM set 5.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // RPM set 6.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The speed variants pass the same triple as the RPM variants; the enum says
                    // Speed where the field and label say Spd.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Speed set 2.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2",
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Speed set 3.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3,"TractionCtrl_Tps_Spd_3", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Speed set 4.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Speed set 5.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Speed set 6.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel waste gate table passes (M_1, M_10, M_1000).
                    case RamParameterType.FlexFuel_WsgtControl_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The flex-fuel general PWM table ends in M_10 instead.
                    case RamParameterType.FlexFuel_GenPWM_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel maximum pressure alert ends in M_1000, like the waste gate
                    // table.
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second nitro stage repeats the first stage's triples: RPM and speed pass
                    // (M_1, M_1, M_10).
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Speed control.
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Time control passes M_100 second.
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Timing retard passes (M_1, M_1, M_10).
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The enrichment MAP table uses the MAP pairing (M_1, M_1000, M_10).
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:               
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The enrichment TPS table uses the TPS pairing (M_1, M_10, M_10).
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The PWM-based tables match the first stage's PWM-based tables.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Retard, same as enrichment.
                    case RamParameterType.Nitro2_PWMBased_Retard:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The variable valve tables put M_1 second and M_10 third; the MAP variants
                    // start with M_1000.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table",
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The TPS variants start with M_10.
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The exhaust MAP target matches the intake MAP target; the enum, field and
                    // label all spell Exaust, and the label is passed as written.
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", 
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The exhaust TPS target matches the intake TPS target.
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The waste gate speed target passes (M_1, M_1, M_1000), the same as the RPM
                    // target.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second waste gate controller repeats the first controller's triples
                    // table for table, starting with RPM.
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Second controller target time, (M_1, M_100, M_1000).
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Second controller speed target.
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Second controller dead time, (M_100, M_1000, M_100), as for the first
                    // controller.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table",
                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Per-gear time tables for the second controller, gears 1 to 10, each (M_1,
                    // M_100, M_1000).
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 2 time.
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 3 time.
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 time.
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 5 time.
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 6 time.
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 time.
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 8 time.
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 9 time.
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 time.
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Per-gear RPM tables for the second controller, gears 1 to 10, each (M_1,
                    // M_1, M_1000).
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 2 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 3 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 5 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 6 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:                   
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 8 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:                    
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 9 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 RPM.
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:                   
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The ALS opening table passes (M_1, M_1, M_10).
                    case RamParameterType.ALS_Opening_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The hard-cut gear table passes M_1 in all three positions, unlike the
                    // hard-cut RPM table, which passes M_10 second.
                    case RamParameterType.HardCut_Gear_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table,"HardCut_Gear_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The minimum oil pressure alert passes (M_1, M_1, M_1000).
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The Egate targets use the waste gate triples: RPM and speed pass (M_1, M_1,
                    // M_1000).
                    case RamParameterType.Egate_Tar_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Time passes (M_1, M_100, M_1000).
                    case RamParameterType.Egate_Tar_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Speed target, same as the RPM target.
                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS correction table passes (M_1, M_10, M_10).
                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Correction_TPS_Table, "Func_Egate_Correction_TPS_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Per-gear Egate time tables, gears 1 to 10, each (M_1, M_100, M_1000).
                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 2 time.
                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 3 time.
                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 time.
                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 5 time.
                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 6 time.
                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 time.
                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 8 time.
                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 9 time.
                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 time.
                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Per-gear Egate RPM tables, gears 1 to 10, each (M_1, M_1, M_1000).
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 2 RPM.
                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 3 RPM.
                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 4 RPM.
                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 5 RPM.
                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 6 RPM.
                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 7 RPM.
                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 8 RPM.
                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 9 RPM.
                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Gear 10 RPM.
                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The target position table ends in M_100 instead of M_1000.
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The two flow tables pass (M_1, M_100, M_100).
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Flow for the second unit, same triple.
                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The ETC opening tables cover a GN table and gears 1 to 10, all passing (M_1,
                    // M_10, M_10).
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 1 opening.
                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 2 opening.
                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 3 opening.
                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 4 opening.
                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 5 opening.
                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 6 opening.
                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 7 opening.
                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 8 opening; the arguments wrap at a different point, but the order is
                    // the same.
                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", EcuTable.ValueTypeEnum.M_1, 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 9 opening.
                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 10 opening.
                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", EcuTable.ValueTypeEnum.M_1, 
                            EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The initial position target passes (M_1, M_1000, M_100). Its label ends in
                    // Tbl while the field ends in Table.
                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.EGate_P_Var_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl",
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.EGate_I_Var_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table,"EGate_I_Var_Tbl", EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The D term ends in M_100 instead of M_1.
                    case RamParameterType.EGate_D_Var_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, 
                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The nitro MAP control tables for both stages pass (M_1, M_1000, M_10).
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, 
                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // First stage MAP control, same triple as the second stage.
                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Per-gear boost time tables, gears 1 to 10, each (M_1, M_100, M_10); this
                    // differs from the waste gate per-gear time tables only in ending with M_10.
                    case RamParameterType.Boost_Gear1_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 2 time.
                    case RamParameterType.Boost_Gear2_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 3 time.
                    case RamParameterType.Boost_Gear3_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 4 time.
                    case RamParameterType.Boost_Gear4_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 5 time.
                    case RamParameterType.Boost_Gear5_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 6 time.
                    case RamParameterType.Boost_Gear6_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 7 time.
                    case RamParameterType.Boost_Gear7_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 8 time.
                    case RamParameterType.Boost_Gear8_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 9 time.
                    case RamParameterType.Boost_Gear9_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 10 time.
                    case RamParameterType.Boost_Gear10_Time_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Per-gear boost RPM tables, gears 1 to 10, each (M_1, M_1, M_10).
                    case RamParameterType.Boost_Gear1_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 2 RPM.
                    case RamParameterType.Boost_Gear2_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 3 RPM.
                    case RamParameterType.Boost_Gear3_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 4 RPM.
                    case RamParameterType.Boost_Gear4_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 5 RPM.
                    case RamParameterType.Boost_Gear5_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 6 RPM.
                    case RamParameterType.Boost_Gear6_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 7 RPM.
                    case RamParameterType.Boost_Gear7_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 8 RPM.
                    case RamParameterType.Boost_Gear8_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 9 RPM.
                    case RamParameterType.Boost_Gear9_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 10 RPM.
                    case RamParameterType.Boost_Gear10_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Per-gear first-stage nitro RPM tables, gears 1 to 10, each (M_1, M_1, M_10),
                    // the same as the boost RPM tables.
                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 2.
                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 3.
                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 4.
                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 5.
                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 6.
                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 7.
                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 8.
                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 9.
                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 10.
                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Per-gear second-stage nitro RPM tables, each passing the same triple as the
                    // first stage. The label is passed as written and is not built from the field
                    // name.
                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 2.
                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 3.
                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 4.
                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 5.
                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 6.
                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 7.
                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 8.
                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 9.
                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 10.
                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Per-gear first-stage nitro time tables, gears 1 to 10, each (M_1, M_100,
                    // M_10), the same as the boost time tables.
                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 2.
                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 3.
                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 4.
                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 5.
                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 6.
                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 7.
                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 8.
                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 9.
                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 10.
                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Per-gear second-stage nitro time tables, the same triple as the first stage.
                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 2.
                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 3.
                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 4.
                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 5.
                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 6.
                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 7.
                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 8.
                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 9.
                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Gear 10.
                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The EV torque tables pass M_1 first and M_10 third. Pedal position, battery
                    // voltage, state of charge and temperatures put M_10 second.
                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_PedalPos_Table, "EV_Torque_PedalPos_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // RPM and speed put M_1 second.
                    case RamParameterType.EV_Torque_RPM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_RPM_Table, "EV_Torque_RPM_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Speed, same as RPM.
                    case RamParameterType.EV_Torque_Speed_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_Speed_Table, "EV_Torque_Speed_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Open battery voltage, (M_1, M_10, M_10).
                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, "EV_Torque_OpenBatteryVoltage_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // State of charge.
                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, "EV_Torque_BatterySOC_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Open cell voltage puts M_1 second, like RPM and speed.
                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, "EV_Torque_OpenCellVoltage_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Battery temperature.
                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempBattery_Table, "EV_Torque_TempBattery_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Inverter temperature.
                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempInv_Table, "EV_Torque_TempInv_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Motor temperature.
                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempMotor_Table, "EV_Torque_TempMotor_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The EV regen tables mirror the torque tables entry for entry, starting with
                    // pedal position.
                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_PedalPos_Table, "EV_Regen_PedalPos_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Regen RPM, (M_1, M_1, M_10).
                    case RamParameterType.EV_Regen_RPM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_RPM_Table, "EV_Regen_RPM_Table", EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Regen speed.
                    case RamParameterType.EV_Regen_Speed_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_Speed_Table, "EV_Regen_Speed_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The label passed here names the open cell voltage table while the field read
                    // is the open battery voltage table; the selectors match the torque battery
                    // voltage table.
                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, "EV_Regen_OpenCellVoltage_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Regen state of charge.
                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, "EV_Regen_BatterySOC_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Regen open cell voltage, M_1 second.
                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, "EV_Regen_OpenCellVoltage_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Regen battery temperature.
                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempBattery_Table, "EV_Regen_TempBattery_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Regen inverter temperature.
                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempInv_Table, "EV_Regen_TempInv_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Regen motor temperature.
                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempMotor_Table, "EV_Regen_TempMotor_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Brake pressure has no torque counterpart and passes (M_1, M_10, M_10).
                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BrakePres_Table, "EV_Regen_BrakePres_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The torque PWM output passes (M_1, M_10, M_10).
                    case RamParameterType.EV_TorquePWMOut_Table:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.EV_TorquePWMOut_Table, "EV_TorquePWMOut_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The MAF limit tables follow the RPM, TPS and MAP pattern: RPM passes (M_1,
                    // M_1, M_10).
                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_RPM_Table, "MAF_Lim_RPM_Table", EcuTable.ValueTypeEnum.M_1, 
                            EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS, (M_1, M_10, M_10).
                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_TPS_Table, "MAF_Lim_TPS_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // MAP, (M_1, M_1000, M_10).
                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_MAP_Table, "MAF_Lim_MAP_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The opening and closing slew rate tables pass the same triple.
                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Open_Table, "ETC_SlewRate_Open_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Closing slew rate.
                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Close_Table, "ETC_SlewRate_Close_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The WMI enrichment MAP table uses the MAP pairing (M_1, M_1000, M_10); the
                    // Enrichement spelling is the same in the enum, field and label.
                    case RamParameterType.WMI_Enrichement_MAP_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_Map_Table, "WMI_Enrichement_Map_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // TPS enrichment.
                    case RamParameterType.WMI_Enrichement_TPS_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, "WMI_Enrichement_TPS_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // PWM enrichment, (M_1, M_10, M_10).
                    case RamParameterType.WMI_Enrichement_PWM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, "WMI_Enrichement_PWM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // PWM retard, same as PWM enrichment.
                    case RamParameterType.WMI_Retard_PWM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_PWM_Table, "WMI_Retard_PWM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // RPM retard puts M_1 second.
                    case RamParameterType.WMI_Retard_RPM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_RPM_Table, "WMI_Retard_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // MAP table, (M_1, M_1000, M_10).
                    case RamParameterType.WMI_MAP_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_Map_Table, "WMI_Map_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Time table, (M_1, M_100, M_10).
                    case RamParameterType.WMI_Time_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_Time_Table, "WMI_Time_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Air temperature, (M_1, M_10, M_10).
                    case RamParameterType.WMI_AirTemp_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_AirTemp_Table, "WMI_AirTemp_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Exhaust temperature, same triple as air temperature.
                    case RamParameterType.WMI_EgtTemp_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_EgtTemp_Table, "WMI_EgtTemp_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The enum values here lack the Comp part found in the field and label names.
                    // The engine temperature compensation passes (M_1, M_10, M_10).
                    case RamParameterType.WMI_Pwm_EngineTemp_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, "WMI_CompPwm_EngineTemp_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Air temperature compensation, same triple.
                    case RamParameterType.WMI_Pwm_AirTemp_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table,"WMI_CompPwm_AirTemp_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Exhaust temperature compensation puts M_1 second, unlike the plain exhaust
                    // temperature table above.
                    case RamParameterType.WMI_Pwm_EgtTemp_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, "WMI_CompPwm_EgtTemp_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Lambda target compensation puts M_100 second.
                    case RamParameterType.WMI_Pwm_LambdaTarget_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table,"WMI_CompPwm_LambdaTarget_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The TCU torque tables use the TPS and MAP pairings with M_10 third.
                    case RamParameterType.TCU_Torque_TPS_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_TPS_Table, "TCU_Torque_TPS_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,EcuTable.ValueTypeEnum.M_10));
                        break;

                    // MAP torque.
                    case RamParameterType.TCU_Torque_MAP_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_MAP_Table, "TCU_Torque_MAP_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The LED configuration block comes from a dedicated builder, while the LED
                    // bar colour and RPM data below go through EcuTableGetBuffer.
                    case RamParameterType.LedsConfig:
                        buffer.Add(this.LedsConfigGetBuffer());
                        break;

                    // The LED bar tables pass M_1 in all three positions.
                    case RamParameterType.LedBar_Color_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The RPM bar reads a NEW-suffixed field; its label carries the suffix too.
                    case RamParameterType.LedBar_RPM_Tbl:
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", 
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The security configuration comes from a dedicated builder with no arguments.
                    case RamParameterType.SecurityConfig:
                        buffer.Add(this.SecurityConfigGetBuffer());
                        break;

                    // Datalogger settings for FTManager are separate from LogConfig above and use
                    // their own builder.
                    case RamParameterType.FTManager_DataloggerSettings:
                        buffer.Add(this.DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // A RamParameterType with no case here, including any value added to the enum
                    // later without a matching case, reaches this branch.
                    default:
                        // The method returns null rather than an empty buffer, so a caller can
                        // tell an unsupported parameter from one whose builder produced no bytes.
                        buffer = null;
                        break;
                }
            }

            catch (Exception objException)
            {
                // The parameter name is put into the message and the original exception kept as
                // the inner exception. A caller sees which block failed, for example GetBuffer
                // error in OutputConfig, and can still inspect the root cause.
                Exception e = new Exception("GetBuffer error in " + ramParameter.ToString(), objException);
                // Any partly filled buffer is discarded here; the caller gets either a complete
                // result or an exception, never a partial block.
                throw e;
            }

            // Returns either the filled buffer or null from the default branch.
            return buffer;
        }
    }
}
